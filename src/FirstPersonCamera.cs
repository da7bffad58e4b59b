using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Combat_tanks
{
    /// <summary>
    /// The player's tank seen from inside. It reads the pads itself: left stick or D-pad drives
    /// along the heading on the XZ plane, the right stick turns (X) and looks up and down (Y).
    /// Position.Y stays where the game puts it. Heading 0 looks down -Z, positive heading turns
    /// left and positive pitch looks up, as in Matrix.CreateFromYawPitchRoll.
    /// </summary>
    public class FirstPersonCamera : GameComponent
    {
        /// <summary>
        /// Turn and look speed at full stick, in degrees per second.
        /// </summary>
        const float TURN_SPEED_DEGREES = 90.0f;
        const float PITCH_LIMIT_DEGREES = 80.0f;

        Vector3 position;
        float headingDegrees;
        float pitchDegrees;
        Vector3 velocity;
        Matrix viewMatrix = Matrix.Identity;
        Matrix projectionMatrix = Matrix.Identity;

        /// <summary>
        /// Input is read only while ProcessInput has set this to 200, which it does when the
        /// stick or D-pad that moved belongs to the connected player's pad (100 for another pad).
        /// </summary>
        public int controlgamepad;
        /// <summary>
        /// Game1 counts this down every frame and raises it on menus, level ends and the death
        /// video. While it is above 0 the camera ignores the pads and stands still.
        /// </summary>
        public int controleje;
        /// <summary>
        /// 200 while the tank drives (left stick or D-pad), 100 otherwise. Plays tankreadinstance.
        /// </summary>
        public int controlsound = 100;
        /// <summary>
        /// 200 while the tank turns (right stick X), 100 otherwise. Plays tankreadinstance1.
        /// </summary>
        public int controlsound1 = 100;

        public float EyeHeightStanding { get; set; }
        /// <summary>
        /// Per second: X for strafing, Z for driving forward and back.
        /// </summary>
        public Vector3 Acceleration { get; set; }
        public Vector3 VelocityWalking { get; set; }
        public Vector3 VelocityRunning { get; set; }

        public FirstPersonCamera(Game game)
            : base(game)
        {
        }

        public Vector3 Position
        {
            get { return position; }
            set { position = value; UpdateViewMatrix(); }
        }

        public float HeadingDegrees
        {
            get { return headingDegrees; }
        }

        public float PitchDegrees
        {
            get { return pitchDegrees; }
        }

        public Matrix ViewMatrix
        {
            get { return viewMatrix; }
        }

        public Matrix ProjectionMatrix
        {
            get { return projectionMatrix; }
        }

        public Matrix ViewProjectionMatrix
        {
            get { return viewMatrix * projectionMatrix; }
        }

        /// <summary>
        /// fovx is the horizontal field of view in degrees.
        /// </summary>
        public void Perspective(float fovx, float aspect, float znear, float zfar)
        {
            float fovy = 2.0f * (float)Math.Atan(Math.Tan(MathHelper.ToRadians(fovx) / 2.0f) / aspect);
            projectionMatrix = Matrix.CreatePerspectiveFieldOfView(fovy, aspect, znear, zfar);
        }

        /// <summary>
        /// Adds the given degrees to the heading and pitch.
        /// </summary>
        public void Rotate(float headingDegrees, float pitchDegrees)
        {
            this.headingDegrees += headingDegrees;
            this.pitchDegrees = MathHelper.Clamp(this.pitchDegrees + pitchDegrees, -PITCH_LIMIT_DEGREES, PITCH_LIMIT_DEGREES);
            UpdateViewMatrix();
        }

        public override void Update(GameTime gameTime)
        {
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
            Vector2 move = Vector2.Zero;
            Vector2 look = Vector2.Zero;

            if (controleje <= 0 && controlgamepad == 200)
            {
                // The first pad with stick or D-pad input drives, as in ProcessInput.
                for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
                {
                    GamePadState pad = GamePad.GetState(i);
                    move = pad.ThumbSticks.Left;
                    if (pad.DPad.Up == ButtonState.Pressed) move.Y = 1.0f;
                    if (pad.DPad.Down == ButtonState.Pressed) move.Y = -1.0f;
                    if (pad.DPad.Right == ButtonState.Pressed) move.X = 1.0f;
                    if (pad.DPad.Left == ButtonState.Pressed) move.X = -1.0f;
                    look = pad.ThumbSticks.Right;
                    if (move != Vector2.Zero || look != Vector2.Zero)
                        break;
                }
            }

            Rotate(-look.X * TURN_SPEED_DEGREES * elapsed, look.Y * TURN_SPEED_DEGREES * elapsed);

            if (controleje > 0)
                velocity = Vector3.Zero;
            velocity.X = Approach(velocity.X, move.X * VelocityWalking.X, Acceleration.X * elapsed);
            velocity.Z = Approach(velocity.Z, move.Y * VelocityWalking.Z, Acceleration.Z * elapsed);

            Matrix yaw = Matrix.CreateRotationY(MathHelper.ToRadians(headingDegrees));
            Vector3 forward = Vector3.Transform(Vector3.Forward, yaw);
            Vector3 right = Vector3.Transform(Vector3.Right, yaw);
            Position = position + (forward * velocity.Z + right * velocity.X) * elapsed;

            controlsound = move != Vector2.Zero ? 200 : 100;
            controlsound1 = look.X != 0.0f ? 200 : 100;

            base.Update(gameTime);
        }

        static float Approach(float current, float target, float step)
        {
            if (current < target)
                return Math.Min(current + step, target);
            return Math.Max(current - step, target);
        }

        void UpdateViewMatrix()
        {
            Matrix rotation = Matrix.CreateFromYawPitchRoll(MathHelper.ToRadians(headingDegrees), MathHelper.ToRadians(pitchDegrees), 0.0f);
            viewMatrix = Matrix.CreateLookAt(position, position + Vector3.Transform(Vector3.Forward, rotation), Vector3.Transform(Vector3.Up, rotation));
        }
    }
}
