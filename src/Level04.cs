/*
 * Renders a static level made of three models, each lit by a per-pixel spotlight through the
 * blinn_phong shader and textured with its own color map. The constructor loads the models,
 * textures and effects and binds an effect to every mesh part. Draw then handles one model at a
 * time: it computes world matrices from the bones, writes camera, light and material values into
 * that model's effect and draws each mesh. The camera is kept as a reference and read every frame
 * for view, projection and position, so it must be moved elsewhere before Draw runs.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using ProjectMercury;

namespace Combat_tanks
{
    /// <summary>
    /// As a DrawableGameComponent, its Draw is called by the game each frame only while it sits in
    /// Game.Components.
    /// </summary>
    public class Level04 : DrawableGameComponent
    {
#region Declarations

		private Model _model1;
        private FirstPersonCamera camera;
            /// <summary>
            /// World-space position of the spotlight, sent to every model's effect as light.pos;
            /// the light is aimed with Vector3.Down from here.
            /// </summary>
            Vector3 lightposition = new Vector3(2000, 500, -8000);
		private Effect _effect;
		Texture2D colorMap1;

		private Model _model2;
		Texture2D colorMap2;
		private Effect _effect1;

		private Model _model3;
		Texture2D colorMap3;
		private Effect _effect2;

		private Model _model4;
		Texture2D colorMap4;
		private Effect _effect3;

		private GraphicsDevice graficos;

		#endregion

#region Constructor

		/// <summary>
		/// All content loads eagerly here, so construction must wait until the game's content
		/// manager can load assets, and any missing asset makes the constructor throw.
		/// </summary>
		public Level04(Game game, ref FirstPersonCamera camera)
			: base(game)
		{
            this.camera = camera;
			_model1 = game.Content.Load<Model>("Models\\Nivel06_1");
			_model2 = game.Content.Load<Model>("Models\\Nivel06_2");
			_model3 = game.Content.Load<Model>("Models\\Nivel06_3");
			colorMap1 = game.Content.Load<Texture2D>("Textures\\region1");
			colorMap2 = game.Content.Load<Texture2D>("Textures\\Canister");
			colorMap3 = game.Content.Load<Texture2D>("Textures\\Textura_azul");
			colorMap4 = game.Content.Load<Texture2D>("Textures\\Textura_madera");
			// ContentManager caches loads by asset name, so these three fields hold the same
			// Effect object. Each model's block in Draw therefore sets every parameter again,
			// texture included, before drawing.
			_effect = game.Content.Load<Effect>("blinn_phong");
			_effect1 = game.Content.Load<Effect>("blinn_phong");
			_effect2 = game.Content.Load<Effect>("blinn_phong");
				
			// Overriding each part's effect makes mesh.Draw use the blinn_phong shader instead of
			// the model's processed effect. Draw depends on this, since mesh.Effects then yields
			// this effect.
			foreach (ModelMesh mesh in _model1.Meshes)
			{
				foreach (ModelMeshPart meshPart in mesh.MeshParts)
				{
					meshPart.Effect = _effect;
				}
			}

			foreach (ModelMesh mesh in _model2.Meshes)
			{
				foreach (ModelMeshPart meshPart in mesh.MeshParts)
				{
					meshPart.Effect = _effect1;
				}
			}
			foreach (ModelMesh mesh in _model3.Meshes)
			{
				foreach (ModelMeshPart meshPart in mesh.MeshParts)
				{
					meshPart.Effect = _effect2;
				}
			}

		}
 #endregion

		public override void Initialize()
		{
			base.Initialize ();
		}


		public override void Update(GameTime gameTime)
		{

			
			base.Update(gameTime);
		}

		public override void Draw(GameTime gameTime)
		{
			// see effect file
			Vector3 translation = new Vector3(0, 0, 0);
			// Rotation and translation are both zero, so each world matrix below reduces to the
			// mesh's absolute bone transform.
			float rotation = 0;
			// Absolute transforms combine each bone with all of its parents and are stored by bone
			// index, so mesh.ParentBone.Index selects the mesh's full placement.
			Matrix[] transforms1 = new Matrix[_model1.Bones.Count];
			_model1.CopyAbsoluteBoneTransformsTo(transforms1);
				// see effect file
			//setting the directional lighting variables
			Color AmbientLightColor = Color.White;
			Color DiffuseLightColor = Color.White;
			Color SpecularLightColor = Color.White;
			Color GlobalAmbient = new Color(Color.White.ToVector4());

			// setting the material ambient and specular values.
			Color MaterialEmissiveColor = Color.Black;
			Color MaterialSpecularColor = new Color(new Vector4(0.508273f, 0.508273f, 0.508273f, 1));

			float MaterialSpecularPower = 51.2f;

			// ToRadians(200) is about 3.49 and ToRadians(450f) about 7.85 radians; the shader
			// receives them as the inner and outer spot cone values.
			float pinnerAngle = MathHelper.ToRadians(200);
			float pouterAngle = MathHelper.ToRadians(450f);
			float  radius=20000.0f;

			foreach (ModelMesh mesh in _model1.Meshes)
			{
				// Every part of this mesh carries _effect from the constructor, so each pass of
				// this loop writes the same values to the same object.
				foreach (Effect item in mesh.Effects)
				{
					// The name must match a technique declared in the shader file.
					_effect.CurrentTechnique = _effect.Techniques["PerPixelSpotLighting"];
					Matrix world = transforms1[mesh.ParentBone.Index] * Matrix.CreateRotationY(rotation) * Matrix.CreateTranslation(translation);
					// The inverse transpose lets the shader carry normals through a world matrix
					// that scales unevenly without bending them off the surface.
					Matrix worldInverseTransposeMatrix = Matrix.Transpose(Matrix.Invert(world));
					_effect.Parameters["worldMatrix"].SetValue(world);
					// XNA multiplies row vectors, so world comes first, then view, then
					// projection.
					_effect.Parameters["worldViewProjectionMatrix"].SetValue(world * camera.ViewMatrix * camera.ProjectionMatrix);
					_effect.Parameters["worldInverseTransposeMatrix"].SetValue(worldInverseTransposeMatrix);
					_effect.Parameters["globalAmbient"].SetValue(GlobalAmbient.ToVector4());
                    _effect.Parameters["cameraPos"].SetValue(camera.Position);
					_effect.Parameters["light"].StructureMembers["spotInnerCone"].SetValue(pinnerAngle);
					_effect.Parameters["light"].StructureMembers["spotOuterCone"].SetValue(pouterAngle);
					_effect.Parameters["light"].StructureMembers["radius"].SetValue(radius);
					_effect.Parameters["light"].StructureMembers["dir"].SetValue(Vector3.Down);
					_effect.Parameters["light"].StructureMembers["pos"].SetValue(lightposition);
					_effect.Parameters["light"].StructureMembers["ambient"].SetValue(AmbientLightColor.ToVector4());
					_effect.Parameters["light"].StructureMembers["diffuse"].SetValue(DiffuseLightColor.ToVector4());
					_effect.Parameters["light"].StructureMembers["specular"].SetValue(SpecularLightColor.ToVector4());

					//setting the material values
					_effect.Parameters["material"].StructureMembers["ambient"].SetValue(new Color(new Vector4(0.19225f, 0.19225f, 0.19225f, 1)).ToVector4());
					_effect.Parameters["material"].StructureMembers["diffuse"].SetValue(new Color(new Vector4(0.50754f, 0.50754f, 0.50754f, 1)).ToVector4());
					_effect.Parameters["material"].StructureMembers["emissive"].SetValue(MaterialEmissiveColor.ToVector4());
					_effect.Parameters["material"].StructureMembers["specular"].SetValue(MaterialSpecularColor.ToVector4());
					_effect.Parameters["material"].StructureMembers["shininess"].SetValue(MaterialSpecularPower);
					// Only the texture changes from one model's setup to the next; the light and
					// material values are identical.
					_effect.Parameters["colorMapTexture"].SetValue(colorMap1);
				}
				mesh.Draw();

				// CommitChanges pushes the parameter values changed on the effect through to the
				// device.
				_effect.CommitChanges();

				mesh.Draw();
			}
			
			// The second model runs the same lighting and material setup with _effect1 and the
			// Canister color map; the locals below are reassigned to the values they already hold.
			Matrix[] transforms2 = new Matrix[_model2.Bones.Count];
			_model2.CopyAbsoluteBoneTransformsTo(transforms2);

			AmbientLightColor = Color.White;
			DiffuseLightColor = Color.White;
			SpecularLightColor = Color.White;
			GlobalAmbient = new Color(Color.White.ToVector4());

			MaterialEmissiveColor = Color.Black;
			MaterialSpecularColor = new Color(new Vector4(0.508273f, 0.508273f, 0.508273f, 1));

			MaterialSpecularPower = 51.2f;

			pinnerAngle = MathHelper.ToRadians(200);
			pouterAngle = MathHelper.ToRadians(450f);
			radius=20000.0f;

			foreach (ModelMesh mesh in _model2.Meshes)
			{
				foreach (Effect item in mesh.Effects)
				{
					_effect1.CurrentTechnique = _effect1.Techniques["PerPixelSpotLighting"];
					Matrix world = transforms2[mesh.ParentBone.Index] * Matrix.CreateRotationY(rotation) * Matrix.CreateTranslation(translation);
					Matrix worldInverseTransposeMatrix = Matrix.Transpose(Matrix.Invert(world));
					_effect1.Parameters["worldMatrix"].SetValue(world);
					_effect1.Parameters["worldViewProjectionMatrix"].SetValue(world * camera.ViewMatrix * camera.ProjectionMatrix);
					_effect1.Parameters["worldInverseTransposeMatrix"].SetValue(worldInverseTransposeMatrix);
					_effect1.Parameters["globalAmbient"].SetValue(GlobalAmbient.ToVector4());
                    _effect1.Parameters["cameraPos"].SetValue(camera.Position);
					_effect1.Parameters["light"].StructureMembers["spotInnerCone"].SetValue(pinnerAngle);
					_effect1.Parameters["light"].StructureMembers["spotOuterCone"].SetValue(pouterAngle);
					_effect1.Parameters["light"].StructureMembers["radius"].SetValue(radius);
					_effect1.Parameters["light"].StructureMembers["dir"].SetValue(Vector3.Down);
					_effect1.Parameters["light"].StructureMembers["pos"].SetValue(lightposition);
					_effect1.Parameters["light"].StructureMembers["ambient"].SetValue(AmbientLightColor.ToVector4());
					_effect1.Parameters["light"].StructureMembers["diffuse"].SetValue(DiffuseLightColor.ToVector4());
					_effect1.Parameters["light"].StructureMembers["specular"].SetValue(SpecularLightColor.ToVector4());

					//setting the material values
					_effect1.Parameters["material"].StructureMembers["ambient"].SetValue(new Color(new Vector4(0.19225f, 0.19225f, 0.19225f, 1)).ToVector4());
					_effect1.Parameters["material"].StructureMembers["diffuse"].SetValue(new Color(new Vector4(0.50754f, 0.50754f, 0.50754f, 1)).ToVector4());
					_effect1.Parameters["material"].StructureMembers["emissive"].SetValue(MaterialEmissiveColor.ToVector4());
					_effect1.Parameters["material"].StructureMembers["specular"].SetValue(MaterialSpecularColor.ToVector4());
					_effect1.Parameters["material"].StructureMembers["shininess"].SetValue(MaterialSpecularPower);
					_effect1.Parameters["colorMapTexture"].SetValue(colorMap2);
				}
				mesh.Draw();

				_effect1.CommitChanges();

				mesh.Draw();
			}
			
			// The third model repeats the setup once more, this time with _effect2 and the
			// Textura_azul color map.
			Matrix[] transforms3 = new Matrix[_model3.Bones.Count];
			_model3.CopyAbsoluteBoneTransformsTo(transforms3);
			AmbientLightColor = Color.White;
			DiffuseLightColor = Color.White;
			SpecularLightColor = Color.White;
			GlobalAmbient = new Color(Color.White.ToVector4());

			MaterialEmissiveColor = Color.Black;
			MaterialSpecularColor = new Color(new Vector4(0.508273f, 0.508273f, 0.508273f, 1));

			MaterialSpecularPower = 51.2f;

			pinnerAngle = MathHelper.ToRadians(200);
			pouterAngle = MathHelper.ToRadians(450f);
			radius = 20000.0f;

			foreach (ModelMesh mesh in _model3.Meshes)
			{
				foreach (Effect item in mesh.Effects)
				{
					_effect2.CurrentTechnique = _effect2.Techniques["PerPixelSpotLighting"];
					Matrix world = transforms3[mesh.ParentBone.Index] * Matrix.CreateRotationY(rotation) * Matrix.CreateTranslation(translation);
					Matrix worldInverseTransposeMatrix = Matrix.Transpose(Matrix.Invert(world));
					_effect2.Parameters["worldMatrix"].SetValue(world);
					_effect2.Parameters["worldViewProjectionMatrix"].SetValue(world * camera.ViewMatrix * camera.ProjectionMatrix);
					_effect2.Parameters["worldInverseTransposeMatrix"].SetValue(worldInverseTransposeMatrix);
					_effect2.Parameters["globalAmbient"].SetValue(GlobalAmbient.ToVector4());
                    _effect2.Parameters["cameraPos"].SetValue(camera.Position);
					_effect2.Parameters["light"].StructureMembers["spotInnerCone"].SetValue(pinnerAngle);
					_effect2.Parameters["light"].StructureMembers["spotOuterCone"].SetValue(pouterAngle);
					_effect2.Parameters["light"].StructureMembers["radius"].SetValue(radius);
					_effect2.Parameters["light"].StructureMembers["dir"].SetValue(Vector3.Down);
					_effect2.Parameters["light"].StructureMembers["pos"].SetValue(lightposition);
					_effect2.Parameters["light"].StructureMembers["ambient"].SetValue(AmbientLightColor.ToVector4());
					_effect2.Parameters["light"].StructureMembers["diffuse"].SetValue(DiffuseLightColor.ToVector4());
					_effect2.Parameters["light"].StructureMembers["specular"].SetValue(SpecularLightColor.ToVector4());

					//setting the material values
					_effect2.Parameters["material"].StructureMembers["ambient"].SetValue(new Color(new Vector4(0.19225f, 0.19225f, 0.19225f, 1)).ToVector4());
					_effect2.Parameters["material"].StructureMembers["diffuse"].SetValue(new Color(new Vector4(0.50754f, 0.50754f, 0.50754f, 1)).ToVector4());
					_effect2.Parameters["material"].StructureMembers["emissive"].SetValue(MaterialEmissiveColor.ToVector4());
					_effect2.Parameters["material"].StructureMembers["specular"].SetValue(MaterialSpecularColor.ToVector4());
					_effect2.Parameters["material"].StructureMembers["shininess"].SetValue(MaterialSpecularPower);
					_effect2.Parameters["colorMapTexture"].SetValue(colorMap3);
				}
				mesh.Draw();

				_effect2.CommitChanges();

				mesh.Draw();
			}

			base.Draw (gameTime);
		}

		/// <summary>
		/// Converts the camera's heading and pitch from degrees to radians, turns Vector3.Forward
		/// by them and returns a unit vector. For example, heading 90 and pitch 0 turn (0, 0, -1)
		/// into (-1, 0, 0).
		/// </summary>
		private Vector3 GetViewDirection()
		{
			Matrix rotationMatrix = Matrix.CreateFromYawPitchRoll(
				camera.HeadingDegrees * (float)Math.PI / 180f,
				camera.PitchDegrees * (float)Math.PI / 180f,
				0);
		Vector3	transformedVector = Vector3.Transform(Vector3.Forward, rotationMatrix);
				// A pure rotation keeps the length at 1, so normalizing only trims rounding drift.
				transformedVector = Vector3.Normalize(transformedVector) * 1.0f;
				return transformedVector;
		}

		// XNA 3.1's GameComponent.Dispose took the component off Game.Components; MonoGame's does not.
		protected override void Dispose(bool disposing)
		{
			// Removal happens only on explicit disposal, not from a finalizer path; afterwards the
			// game stops calling this component's Update and Draw.
			if (disposing)
				Game.Components.Remove(this);
			base.Dispose(disposing);
		}
    }
}
