/*
 * Sets up the tank game's components, display mode and camera, then loads the models, sounds,
 * textures, fonts and video the game uses. XNA's base.Initialize initializes the components
 * registered before it and then calls LoadContent, so when Initialize resumes after that call the
 * weapon model and the other assets already exist. Initialize therefore registers the sky, health
 * bar, gamer services and particle systems first, and only afterwards applies the display settings
 * and reads the weapon's bone count. LoadContent fills GameObject arrays with shared models and
 * creates SoundEffectInstance objects so each sound can be played, looped and stopped on its own.
 */
#region Using Directives

using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace Combat_tanks
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        #region Initialization

        /// <summary>
        /// Overridden from the base Game.Initialize. Once the GraphicsDevice is setup,
        /// we'll use the viewport from the graphics device to setup the camera's projection
        /// matrix.
        /// </summary>
        protected override void Initialize()
        {
            // The player is created here, but the video it is meant to show is only loaded later
            // in LoadContent as Videodead.
            videodeadplayer = new VideoPlayer();

            // The sky dome is registered with Components so the Game drives it, but it starts
            // hidden until some other code sets Visible back to true.
            sky = new SkyDome(this, ref camera);
            Components.Add(sky);
            sky.Visible = false;

            // Create the first enemy tank
            tank = new Tank();
            //Create the enemy tanks
            tank1 = new Tank1();
            // These tank objects are only constructed here; they get their content from the
            // Load(Content) calls at the end of LoadContent, so they cannot be drawn before that
            // runs.
            tank2 = new Tank2();
            tank3 = new Tank3();
            tankdamage1 = new Tankdamage1();
            tankdamage2 = new Tankdamage2();
            tankdamage3 = new Tankdamage3();
            tankdamage4 = new Tankdamage4();
            // Create the barrs component
            barra1 = new Bars(this);
            // The bar's position is a fixed constant, so it does not follow the back-buffer size
            // chosen further down.
            barra1.Posicion = new Vector2(930.0f, 65.0f);
            Components.Add(barra1);
            barra1.Visible = true;
            // Requests pixel shader model 2.0 as the lowest profile the graphics device must
            // support.
            graphics.MinimumPixelShaderProfile = ShaderProfile.PS_2_0;

            // Gamer services must be running before the AvatarDescription calls in LoadContent;
            // adding the component before base.Initialize gets it initialized first.
            Components.Add(new GamerServicesComponent(this));
            // Each particle system gets the Game and the shared ContentManager, and is added to
            // Components below so the Game updates and draws it.
            explosionParticles = new
                       ExplosionParticleSystem(this, Content);
            explosionSmokeParticles = new
                   ExplosionSmokeParticleSystem(this, Content);
            projectileTrailParticles = new
                   ProjectileTrailParticleSystem(this, Content);
            smokePlumeParticles = new
                   SmokePlumeParticleSystem(this, Content);
            fireParticles = new
                   FireParticleSystem(this, Content);
            firemissileparticles = new
                   Firemissile(this, Content);

            // Drawable components are drawn in ascending DrawOrder, so the smoke plume is drawn
            // first and the missile fire last, each system drawn after the ones with lower values.
            smokePlumeParticles.DrawOrder = 1000;
            explosionSmokeParticles.DrawOrder = 2000;
            projectileTrailParticles.DrawOrder = 3000;
            explosionParticles.DrawOrder = 4000;
            fireParticles.DrawOrder = 5000;
            firemissileparticles.DrawOrder = 6000;

            // The order of these Add calls differs from the DrawOrder values above; drawing
            // follows DrawOrder, not the order of registration.
            Components.Add(explosionParticles);
            Components.Add(explosionSmokeParticles);
            Components.Add(projectileTrailParticles);
            Components.Add(smokePlumeParticles);
            Components.Add(fireParticles);
            Components.Add(firemissileparticles);

            // Initializes every component added so far and then runs LoadContent; it must come
            // before the weapon.Bones read below, because weapon is still null until LoadContent
            // loads it.
            base.Initialize();
            // These settings take effect only when ApplyChanges runs, which switches to a 1280 by
            // 720 full-screen back buffer with vertical sync and multisampling.
            graphics.SynchronizeWithVerticalRetrace = true;
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;
            graphics.PreferMultiSampling = true;
            graphics.IsFullScreen = true;
            graphics.ApplyChanges();


            // Setup camera details
            camera.EyeHeightStanding = CAMERA_PLAYER_EYE_HEIGHT;
            // Acceleration and walking speed come straight from the class constants, one value per
            // axis.
            camera.Acceleration = new Vector3(CAMERA_ACCELERATION_X, CAMERA_ACCELERATION_Y, CAMERA_ACCELERATION_Z);
            camera.VelocityWalking = new Vector3(CAMERA_VELOCITY_X, CAMERA_VELOCITY_Y, CAMERA_VELOCITY_Z);
            // Running speed is derived from walking speed: X and Z use the running multiplier and
            // Y the jump multiplier, so walking (2, 4, 2) with multipliers 3 and 1.5 would give
            // (6, 6, 6).
            camera.VelocityRunning = new Vector3(camera.VelocityWalking.X * CAMERA_RUNNING_MULTIPLIER, camera.VelocityWalking.Y * CAMERA_RUNNING_JUMP_MULTIPLIER, camera.VelocityWalking.Z * CAMERA_RUNNING_MULTIPLIER);
            // The casts force floating-point division for the aspect ratio; with integers, 1280 /
            // 720 would truncate to 1 instead of about 1.78.
            camera.Perspective(CAMERA_FOVX, (float)windowWidth / (float)windowHeight, CAMERA_ZNEAR, CAMERA_ZFAR);

            // One matrix per bone of the tank model, which is why this has to run after
            // base.Initialize has loaded weapon.
            weaponTransforms = new Matrix[weapon.Bones.Count];
            weaponWorldMatrix = Matrix.Identity;


            // The camera starts 120 units up on the Y axis with zero rotation.
            camera.Position = new Vector3(0, 120, 0);
            camera.Rotate(0, 0);
        }


        #endregion

        #region Content Loading

        /// <summary>
        /// Called when graphics resources need to be loaded. Override this method
        /// to load any component-specific graphics resources.
        /// </summary>

        protected override void LoadContent()
        {
            // Load the avatar.
            avatarDescription1 = AvatarDescription.CreateRandom();
            // Each of the four avatars gets a random description and a renderer built from it;
            // avatars 1 and 2 share one animation preset and avatars 3 and 4 another, both cast
            // from integer values.
            avatarRenderer1 = new AvatarRenderer(avatarDescription1);
            avatarAnimation1 = new AvatarAnimation((AvatarAnimationPreset)21);
            avatarDescription2 = AvatarDescription.CreateRandom();
            avatarRenderer2 = new AvatarRenderer(avatarDescription2);
            avatarAnimation2 = new AvatarAnimation((AvatarAnimationPreset)21);
            avatarDescription3 = AvatarDescription.CreateRandom();
            avatarRenderer3 = new AvatarRenderer(avatarDescription3);
            avatarAnimation3 = new AvatarAnimation((AvatarAnimationPreset)10);
            avatarDescription4 = AvatarDescription.CreateRandom();
            avatarRenderer4 = new AvatarRenderer(avatarDescription4);
            avatarAnimation4 = new AvatarAnimation((AvatarAnimationPreset)10);

            // This is the same asset as nivel07sound below; ContentManager caches by asset name,
            // so both fields hold one SoundEffect, while each CreateInstance gives a separately
            // controlled playback.
            menuintro = Content.Load<SoundEffect>(@"Audio\RD_Record003");
            menuintroinstance = menuintro.CreateInstance();
            
            // soundefecto1 and cañontanque load the same asset, so they share one SoundEffect
            // object.
            soundefecto1 = Content.Load<SoundEffect>(@"Audio\a_ext80");
            soundefecto2 = Content.Load<SoundEffect>(@"Audio\e_bullet_mric2");
            soundefecto3 = Content.Load<SoundEffect>(@"Audio\napalm_planes");
            soundefecto4 = Content.Load<SoundEffect>(@"Audio\napalm_explosions");
            cañontanque = Content.Load<SoundEffect>(@"Audio\a_ext80");

            // Separate instances let each effect be started, stopped or changed in volume without
            // touching the others.
            soundefectoinstancia1 = soundefecto1.CreateInstance();
            soundefectoinstancia2 = soundefecto2.CreateInstance();
            soundefectoinstancia3 = soundefecto3.CreateInstance();
            soundefectoinstancia4 = soundefecto4.CreateInstance();
            cañontanqueinstance = cañontanque.CreateInstance();

              // Load models
            enemymetralla1 = new GameObject[numEnemymetralla];
            
            // Content.Load returns the cached Model after the first call, so every element shares
            // one Model and only the scale and rotation stored in each GameObject differ.
            for (int i = 0; i < numEnemymetralla; i++)
            {
                enemymetralla1[i] = new GameObject();
                enemymetralla1[i].model = Content.Load<Model>(@"Models\MissileEnemy1");
                enemymetralla1[i].scale = 0.05f;
                enemymetralla1[i].rotation1 = 0;
            }

            // The second, third and fourth enemy arrays repeat the first one exactly, each with
            // its own numEnemymetralla objects.
            enemymetralla2 = new GameObject[numEnemymetralla];

            for (int i = 0; i < numEnemymetralla; i++)
            {
                enemymetralla2[i] = new GameObject();
                enemymetralla2[i].model = Content.Load<Model>(@"Models\MissileEnemy1");
                enemymetralla2[i].scale = 0.05f;
                enemymetralla2[i].rotation1 = 0;
            }

            enemymetralla3 = new GameObject[numEnemymetralla];

            for (int i = 0; i < numEnemymetralla; i++)
            {
                enemymetralla3[i] = new GameObject();
                enemymetralla3[i].model = Content.Load<Model>(@"Models\MissileEnemy1");
                enemymetralla3[i].scale = 0.05f;
                enemymetralla3[i].rotation1 = 0;
            }

            enemymetralla4 = new GameObject[numEnemymetralla];

            for (int i = 0; i < numEnemymetralla; i++)
            {
                enemymetralla4[i] = new GameObject();
                enemymetralla4[i].model = Content.Load<Model>(@"Models\MissileEnemy1");
                enemymetralla4[i].scale = 0.05f;
                enemymetralla4[i].rotation1 = 0;
            }

            // The array for the tank uses the same missile model, count and scale as the four
            // enemy arrays.
            enemymetrallatank = new GameObject[numEnemymetralla];

            for (int i = 0; i < numEnemymetralla; i++)
            {
                enemymetrallatank[i] = new GameObject();
                enemymetrallatank[i].model = Content.Load<Model>(@"Models\MissileEnemy1");
                enemymetrallatank[i].scale = 0.05f;
                enemymetrallatank[i].rotation1 = 0;
            }

          

            Videodead = Content.Load<Video>(@"Video\Videodeadxna");
            // The shadow target format starts as Unknown and is replaced by the first supported
            // float format: 32-bit Single is tried first, then 16-bit HalfSingle; if the adapter
            // supports neither, Unknown is kept.
            SurfaceFormat format = SurfaceFormat.Unknown;

            if (GraphicsAdapter.DefaultAdapter.CheckDeviceFormat(DeviceType.Hardware,
            GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Format,
            TextureUsage.Linear, QueryUsages.None, ResourceType.RenderTarget, SurfaceFormat.Single))
            {
                format = SurfaceFormat.Single;
            }
            else if (GraphicsAdapter.DefaultAdapter.CheckDeviceFormat(DeviceType.Hardware,
            GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Format,
            TextureUsage.Linear, QueryUsages.None, ResourceType.RenderTarget, SurfaceFormat.HalfSingle))
            {
                format = SurfaceFormat.HalfSingle;
            }

            // The render target and its depth buffer share the same square size,
            // shadowMapWidthHeight on each side, and both use a 24-bit depth format.
            shadowRenderTarget = new RenderTarget2D(graphics.GraphicsDevice, shadowMapWidthHeight, shadowMapWidthHeight, false, format, DepthFormat.Depth24);
            shadowDepthBuffer = new DepthStencilBuffer(graphics.GraphicsDevice, shadowMapWidthHeight, shadowMapWidthHeight, DepthFormat.Depth24);
             // Enemy tanks are scaled up by 2, unlike the small missile and plane models.
             enemytanks = new GameObject[numenemytanks];

            for (int i = 0; i < numenemytanks; i++)
            {
                enemytanks[i] = new GameObject();
                enemytanks[i].model = Content.Load<Model>(@"Models\Tankenemy");
                enemytanks[i].scale =2.0f;
            }
            // Both plane arrays give each object a rotation of minus a quarter turn in the Y
            // component of its rotation vector.
            enemyShips = new GameObject[numEnemyShips];

            for (int i = 0; i < numEnemyShips; i++)
            {
                enemyShips[i] = new GameObject();
                enemyShips[i].model = Content.Load<Model>(@"Models\Aviones");
                enemyShips[i].scale = 0.1f;
                enemyShips[i].rotation = new Vector3(0, -MathHelper.PiOver2, 0);
            }

            enemyShips1 = new GameObject[numEnemyShips];

            for (int i = 0; i < numEnemyShips; i++)
            {
                enemyShips1[i] = new GameObject();
                enemyShips1[i].model = Content.Load<Model>(@"Models\Aviones");
                enemyShips1[i].scale = 0.1f;
                enemyShips1[i].rotation = new Vector3(0, -MathHelper.PiOver2, 0);
            }

            // The Bomba1 objects keep a zero rotation, set explicitly rather than left to
            // GameObject's default.
            enemymissilesShips = new GameObject[numbombaShips];

            for (int i = 0; i < numbombaShips; i++)
                {
                    enemymissilesShips[i] = new GameObject();
                    enemymissilesShips[i].model = Content.Load<Model>(@"Models\Bomba1");
                    enemymissilesShips[i].scale = 25.0f;
                    enemymissilesShips[i].rotation = new Vector3(0, 0, 0);
                }

                enemymissilesShips1 = new GameObject[numbombaShips];

                for (int i = 0; i < numbombaShips; i++)
                {
                    enemymissilesShips1[i] = new GameObject();
                    enemymissilesShips1[i].model = Content.Load<Model>(@"Models\Bomba1");
                    enemymissilesShips1[i].scale = 25.0f;
                    enemymissilesShips1[i].rotation = new Vector3(0, 0, 0);
                }

                // The Bomba objects differ from the Bomba1 ones by a quarter-turn rotation in the
                // X component.
                enemybombShips = new GameObject[numbombaShips];

            for (int i = 0; i < numbombaShips; i++)
            {
                enemybombShips[i] = new GameObject();
                enemybombShips[i].model = Content.Load<Model>(@"Models\Bomba");
                enemybombShips[i].scale = 25.0f;
                enemybombShips[i].rotation = new Vector3(-MathHelper.PiOver2, 0, 0);
            }

            enemybombShips1 = new GameObject[numbombaShips];

            for (int i = 0; i < numbombaShips; i++)
            {
                enemybombShips1[i] = new GameObject();
                enemybombShips1[i].model = Content.Load<Model>(@"Models\Bomba");
                enemybombShips1[i].scale = 25.0f;
                enemybombShips1[i].rotation = new Vector3(-MathHelper.PiOver2, 0, 0);
            }

             // Each renderer and effect pair loads its content before Initialise is called; these
             // three pairs must already exist when LoadContent runs, since nothing here creates
             // them.
             particleRenderer.LoadContent(Content);
            particleEffect.LoadContent(Content);
            particleEffect.Initialise();
          
            particleRenderer1.LoadContent(Content);
            particleEffect1.LoadContent(Content);
            particleEffect1.Initialise();

            particleRenderer2.LoadContent(Content);
            particleEffect2.LoadContent(Content);
            particleEffect2.Initialise();

            // All five machine-gun fields load the same asset and so share one SoundEffect, but
            // each gets its own instance so several can sound at once.
            metralleta1 = Content.Load<SoundEffect>(@"Audio\w_m4_sf");
            metralletainstance1 = metralleta1.CreateInstance();

            metralleta2 = Content.Load<SoundEffect>(@"Audio\w_m4_sf");
            metralletainstance2 = metralleta2.CreateInstance();

            metralleta3 = Content.Load<SoundEffect>(@"Audio\w_m4_sf");
            metralletainstance3 = metralleta3.CreateInstance();

            metralleta4 = Content.Load<SoundEffect>(@"Audio\w_m4_sf");
            metralletainstance4 = metralleta4.CreateInstance();

            metralleta5 = Content.Load<SoundEffect>(@"Audio\w_m4_sf");
            metralletainstance5 = metralleta5.CreateInstance();

            // Only the first four machine-gun instances loop; the fifth keeps the default of
            // playing once.
            metralletainstance1.IsLooped = true;
            metralletainstance2.IsLooped = true;
            metralletainstance3.IsLooped = true;
            metralletainstance4.IsLooped = true;

            othergames = Content.Load<Texture2D>(@"Textures\Promociongames");
            letrajuegos = Content.Load<SpriteFont>(@"Fonts\Letrajuegos");

            radarspan = Content.Load<SoundEffect>(@"Audio\I_main1");
            radarspaninstance = radarspan.CreateInstance();
            // The radar sound is set explicitly to play once per Play call.
            radarspaninstance.IsLooped = false;

            // One track per level; nivel07sound uses the same asset as menuintro.
            nivel00sound = Content.Load<SoundEffect>(@"Audio\RD_Record001");
            nivel01sound = Content.Load<SoundEffect>(@"Audio\RD_Record008");
            nivel02sound = Content.Load<SoundEffect>(@"Audio\RD_Record004");
            nivel03sound = Content.Load<SoundEffect>(@"Audio\RD_Record005");
            nivel04sound = Content.Load<SoundEffect>(@"Audio\RD_Record006");
            nivel05sound = Content.Load<SoundEffect>(@"Audio\RD_Record007");
            nivel06sound = Content.Load<SoundEffect>(@"Audio\RD_Record002");
            nivel07sound = Content.Load<SoundEffect>(@"Audio\RD_Record003");

            nivel00soundinstance = nivel00sound.CreateInstance();
            nivel01soundinstance = nivel01sound.CreateInstance();
            nivel02soundinstance = nivel02sound.CreateInstance();
            nivel03soundinstance = nivel03sound.CreateInstance();
            nivel04soundinstance = nivel04sound.CreateInstance();
            nivel05soundinstance = nivel05sound.CreateInstance();
            nivel06soundinstance = nivel06sound.CreateInstance();
            nivel07soundinstance = nivel07sound.CreateInstance();

            // Every level track loops, so it keeps playing until it is stopped.
            nivel00soundinstance.IsLooped = true;
            nivel01soundinstance.IsLooped = true;
            nivel02soundinstance.IsLooped = true;
            nivel03soundinstance.IsLooped = true;
            nivel04soundinstance.IsLooped = true;
            nivel05soundinstance.IsLooped = true;
            nivel06soundinstance.IsLooped = true;
            nivel07soundinstance.IsLooped = true;

            // Volume runs from 0 to 1; only these three tracks are turned down, and the others
            // stay at the default of 1.
            nivel00soundinstance.Volume = 0.15f;
            nivel02soundinstance.Volume = 0.2f;
            nivel07soundinstance.Volume = 0.2f;
           

            // Small dot textures for the radar: red for enemies, green for the friendly tank, and
            // separate ones for destroyed enemies.
            Enemytankimage = Content.Load<Texture2D>(@"Textures\redDotSmall");
            Enemytankimage1 = Content.Load<Texture2D>(@"Textures\Copy of redDotSmall");
            Friendtankimage = Content.Load<Texture2D>(@"Textures\greenDotSmall");
            Enemytankimagedestroy = Content.Load<Texture2D>(@"Textures\cafeDotSmall");
            Enemytankimagedestroy1 = Content.Load<Texture2D>(@"Textures\cafeDotSmall1");
            radarfondo = Content.Load<Texture2D>(@"Textures\blackDotLarge");
            RadarImage = Content.Load<Texture2D>(@"Textures\blackDotLarge");
            // The center is half the texture's width and height, so a 128 by 128 image gives (64,
            // 64).
            RadarImageCenter = new Vector2(RadarImage.Width * 0.5f,
                                           RadarImage.Height * 0.5f);
            backgroundhelp = Content.Load<Texture2D>(@"Textures\gamepadcontroller");

            // Both tread fields load the same asset; two instances let two tread sounds play at
            // the same time.
            tankread = Content.Load<SoundEffect>(@"Audio\v_tanktread2");
            tankreadinstance = tankread.CreateInstance();

            tankread1 = Content.Load<SoundEffect>(@"Audio\v_tanktread2");
            tankreadinstance1 = tankread1.CreateInstance();

            victoria =  Content.Load<Texture2D>(@"Textures\victoria");

            // Two separate ambient wind sounds, each with its own instance below.
            sonidoambiente1 = Content.Load<SoundEffect>(@"Audio\ew_gusty_over1");
            sonidoambiente2 = Content.Load<SoundEffect>(@"Audio\ew_gusty_over2");

            sonidoambienteinstancia1 = sonidoambiente1.CreateInstance();
            sonidoambienteinstancia2 = sonidoambiente2.CreateInstance();


            // All five collision fields use the same asset; separate instances let up to five
            // collision sounds overlap.
            choquetanqueenemigo = Content.Load<SoundEffect>(@"Audio\a_exfrag1");
            choquetanqueenemigoinstancia = choquetanqueenemigo.CreateInstance();

            colision = Content.Load<SoundEffect>(@"Audio\a_exfrag1");
            colision1 = Content.Load<SoundEffect>(@"Audio\a_exfrag1");
            colision2 = Content.Load<SoundEffect>(@"Audio\a_exfrag1");
            colision3 = Content.Load<SoundEffect>(@"Audio\a_exfrag1");

            colisioninstancia = colision.CreateInstance();
            colisioninstancia1 = colision1.CreateInstance();
            colisioninstancia2 = colision2.CreateInstance();
            colisioninstancia3 = colision3.CreateInstance();

            kits = Content.Load<Model>(@"Models\BOTIQUINES");
            // The kit sound is loaded without an instance, unlike most other sounds here.
            kitssonido = Content.Load<SoundEffect>(@"Audio\ant_nexus");

             // Enemy bullets use the bullet model at scale 10 with a half turn in the X rotation
             // component; each of the four arrays has its own count constant.
             missilesenemigos = new GameObject[numMissilesenemigos];
            for (int i = 0; i < numMissilesenemigos; i++)
            {
                missilesenemigos[i] = new GameObject();
                missilesenemigos[i].model = Content.Load<Model>(@"Models\bullet");
                missilesenemigos[i].scale = 10.0f;
                missilesenemigos[i].rotation.X = -MathHelper.Pi;
            }

            missilesenemigos1 = new GameObject[numMissilesenemigos1];
            for (int i = 0; i < numMissilesenemigos1; i++)
            {
                missilesenemigos1[i] = new GameObject();
                missilesenemigos1[i].model = Content.Load<Model>(@"Models\bullet");
                missilesenemigos1[i].scale = 10.0f;
                missilesenemigos1[i].rotation.X = -MathHelper.Pi;
            }

            missilesenemigos3 = new GameObject[numMissilesenemigos3];
            for (int i = 0; i < numMissilesenemigos3; i++)
            {
                missilesenemigos3[i] = new GameObject();
                missilesenemigos3[i].model = Content.Load<Model>(@"Models\bullet");
                missilesenemigos3[i].scale = 10.0f;
                missilesenemigos3[i].rotation.X = -MathHelper.Pi;
            }

            missilesenemigos2 = new GameObject[numMissilesenemigos2];
            for (int i = 0; i < numMissilesenemigos2; i++)
            {
                missilesenemigos2[i] = new GameObject();
                missilesenemigos2[i].model = Content.Load<Model>(@"Models\bullet");
                missilesenemigos2[i].scale = 10.0f;
                missilesenemigos2[i].rotation.X = -MathHelper.Pi;
            }

            sangretexture1 = Content.Load<Texture2D>(@"Textures\Sangre1");
            sangretexture2 = Content.Load<Texture2D>(@"Textures\Sangre2");
            
            // The SpriteBatch needs the GraphicsDevice, which exists by the time LoadContent runs.
            spriteBatch = new SpriteBatch(GraphicsDevice);
            spritefontmenu = Content.Load<SpriteFont>(@"Fonts\Fontmenu");
            background = Content.Load<Texture2D>(@"Textures\fotomenu");

            backgroundlobby = Content.Load<Texture2D>(@"Textures\Background");

            // These three font fields name the same asset as spritefontmenu, so all four hold the
            // same SpriteFont object.
            spritefontstart = Content.Load<SpriteFont>(@"Fonts\Fontmenu");
            spriteloading = Content.Load<SpriteFont>(@"Fonts\Fontmenu");
            Puntaje = Content.Load<SpriteFont>(@"Fonts\Puntaje");
            missilegreen = Content.Load<Texture2D>(@"Textures\Missilegreen");
            missilered = Content.Load<Texture2D>(@"Textures\Missilered");

            tanquedead = Content.Load<Texture2D>(@"Textures\Tanquedead");

            // The tank model is loaded here because Initialize reads weapon.Bones.Count right
            // after base.Initialize returns.
            weapon = Content.Load<Model>(@"Models\tank");

            sonidomenu = Content.Load<SoundEffect>(@"Audio\menu_button_switch_1");
            sonidomenuinstancia = sonidomenu.CreateInstance();
           
            // The array elements stay null until the loop below fills them; the font loads in
            // between do not touch them.
            missiles = new GameObject[numMissiles];
            
            Estadisticas1 = Content.Load<SpriteFont>(@"Fonts\Estadisticas1");
            Estadisticas2 = Content.Load<SpriteFont>(@"Fonts\Estadisticas2");

            // Player bullets share the enemy bullet model but at scale 6 with no rotation set.
            for (int i = 0; i < numMissiles; i++)
            {
                missiles[i] = new GameObject();
                missiles[i].model = Content.Load<Model>(@"Models\bullet");
                missiles[i].scale = 6.0f;
            }
            
            soundfiremissile1 = Content.Load<SoundEffect>(@"Audio\Struct_Proc_Shot_RocketGun");

            // Each tank class loads its own content through the shared ContentManager; the objects
            // themselves were created in Initialize.
            tank.Load(Content);
            tank1.Load(Content);
            tank2.Load(Content);
            tank3.Load(Content);
            tankdamage1.Load(Content);
            tankdamage2.Load(Content);
            tankdamage3.Load(Content);
            tankdamage4.Load(Content);

            // The enemy explosion sound gets a single instance, so a new Play on it affects the
            // same playback.
            soundexplosionenemy = Content.Load<SoundEffect>(@"Audio\Struct_Explosion_Bomblab");
            soundexplosioninstance = soundexplosionenemy.CreateInstance();
        }

        /// <summary>
        /// Called when graphics resources need to be unloaded. Override this method
        /// to unload any component-specific graphics resources.
        /// </summary>
        protected override void UnloadContent()
        {
        }

        #endregion
    }
}
