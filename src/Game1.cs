/*
 * Declares the state of the tank combat game class as fixed constants and instance fields: shadow
 * map size, radar scale, missile counts and power, cannon offsets and first-person camera tuning.
 * It also holds the avatars, audio effects and their instances, levels, tanks, particle systems,
 * textures and fonts. The enemy missile arrays are allocated here, sized by their count constants,
 * while every other array field stays null until assigned. The only member with behaviour is the
 * read-only HighScore property.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using ProjectMercury;

namespace Combat_tanks
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Side length of the square shadow map, so one map covers 2048 × 2048 = 4,194,304 texels.
        /// </summary>
        const int shadowMapWidthHeight = 2048;

        /// <summary>
        /// Radar constants: 110 is the radius on screen and 20000 the world range, a scale of 110 /
        /// 20000 = 0.0055 between the two.
        /// </summary>
        const float RadarScreenRadius = 110;
        const float RadarRange = 20000;
        /// <summary>
        /// Worked out at compile time as 20000 × 20000 = 400,000,000, so it can be compared with
        /// squared distances without taking a square root.
        /// </summary>
        const float RadarRangeSquared = RadarRange * RadarRange;

        /// <summary>
        /// Each of these four counts sets the length of its matching missilesenemigos array below,
        /// so each enemy array holds 2 entries.
        /// </summary>
        const int numMissilesenemigos = 2;
        const int numMissilesenemigos1 = 2;
        const int numMissilesenemigos2 = 2;
        const int numMissilesenemigos3 = 2;


        /// <summary>
        /// Twice missilePower (100 against 50).
        /// </summary>
        const float missilePower2 = 100f;

        /// <summary>
        /// The player's missile counts, each 1.
        /// </summary>
        const int numMissiles1 = 1;
        const int numMissiles2 = 1;

        /// <summary>
        /// Velocity bounds, with the minimum 20 below the maximum 30.
        /// </summary>
        const float shipMinVelocity1 = 20f;
        const float shipMaxVelocity1 = 30f;

        const float missilePower = 50f; //Poder del disparo del tanque
        const int numMissiles = 1;

        // transformaciones del canon.
        const float WEAPON_SCALE = 0.003f;
        /// <summary>
        /// The cannon's offsets. X is 0, so only Y (-0.7) and Z (1.8) move it from the origin.
        /// </summary>
        const Single WEAPON_X_OFFSET = 0f;
        const Single WEAPON_Y_OFFSET = -0.7f;
        const Single WEAPON_Z_OFFSET = 1.8f;

        //CAMERA PERSONNE METERS
        const Single CAMERA_FOVX = 85f;
        /// <summary>
        /// The far-to-near ratio is 2048 / 0.01 = 204,800. Depth-buffer precision falls as this
        /// ratio grows, so raising ZFAR or lowering ZNEAR makes depth fighting more likely.
        /// </summary>
        const Single CAMERA_ZNEAR = 0.01f;
        const Single CAMERA_ZFAR = 2048f;
        const Single CAMERA_PLAYER_EYE_HEIGHT = 110;
        /// <summary>
        /// The multiplications are constant expressions folded at compile time: 0.8 × 1000 = 800
        /// for each acceleration axis.
        /// </summary>
        const Single CAMERA_ACCELERATION_X = 0.8f * 1000.0f;
        const Single CAMERA_ACCELERATION_Y = 0.8f * 1000.0f;
        const Single CAMERA_ACCELERATION_Z = 0.8f * 1000.0f;
        /// <summary>
        /// 0.2 × 1000 = 200 per velocity axis. The running multiplier of 2 would double this to
        /// 400.
        /// </summary>
        const Single CAMERA_VELOCITY_X = 0.2f * 1000.0f;
        const Single CAMERA_VELOCITY_Y = 0.2f * 1000.0f;
        const Single CAMERA_VELOCITY_Z = 0.2f * 1000.0f;
        const Single CAMERA_RUNNING_MULTIPLIER = 2.0f;
        /// <summary>
        /// The running-jump multiplier of 1.5 applied to a velocity of 200 gives 300.
        /// </summary>
        const Single CAMERA_RUNNING_JUMP_MULTIPLIER = 1.5f;
        const Single CAMERA_BOUNDS_PADDING = 30.0f;


        /// <summary>
        /// Four parallel sets of description, renderer and animation, one set per avatar slot from
        /// 1 to 4.
        /// </summary>
        AvatarDescription avatarDescription1;
        AvatarRenderer avatarRenderer1;
        AvatarAnimation avatarAnimation1;

        AvatarDescription avatarDescription2;
        AvatarRenderer avatarRenderer2;
        AvatarAnimation avatarAnimation2;

        AvatarDescription avatarDescription3;
        AvatarRenderer avatarRenderer3;
        AvatarAnimation avatarAnimation3;

        AvatarDescription avatarDescription4;
        AvatarRenderer avatarRenderer4;
        AvatarAnimation avatarAnimation4;


        /// <summary>
        /// The texture, video and player fields used together for a video.
        /// </summary>
        Texture2D videodeadtexture;
        Video Videodead;
        VideoPlayer videodeadplayer;

        /// <summary>
        /// The shadow render target, its depth buffer and the resulting texture. The map's size
        /// comes from shadowMapWidthHeight.
        /// </summary>
        RenderTarget2D shadowRenderTarget;
        DepthStencilBuffer shadowDepthBuffer;
        Texture2D shadowMap;
        Model planolevel; //Plano1 
        Matrix world;
        Matrix lightViewProjection;
        
        Plane plane;
        Quad wall;
        Plane wallPlane;

        Vector3 shadowLightDir;
        Matrix shadow;
        BasicEffect quadEffect;
        VertexDeclaration wallVertexDecl;

        Matrix View;
        Matrix Projection;

        /// <summary>
        /// Counter that starts at 0, as do controlfire1 and controlmetralla further down.
        /// </summary>
        int controlmetrallaa = 0;

        int controlfire1 = 0;

        TimeSpan iniciogame;                
        Texture2D sangretexture2;

		/// <summary>
		/// A difference vector and a distance float for each of two missile slots.
		/// </summary>
		Vector2 diffVectmissiles1;
        float distancemissiles1;
		Vector2 diffVectmissiles2;
        float distancemissiles2;

		ParticleSystem firemissileparticles;

      
        /// <summary>
        /// Angles that start at 0. angulodisparoa and angulodisparob below have no initializer, so
        /// they also default to 0.
        /// </summary>
        float angulodisparo5 = 0;
       
        float angulodisparo6 = 0;
       

        float angulodisparoa;
        float angulodisparob;

        TimeSpan timemission;

		/// <summary>
		/// The tank's bounding box spans x from -7500 to 7500 (15000 wide) and z from -8000 to 8000
		/// (16000 deep). Y is 0 in both corners, so the box has no height.
		/// </summary>
		Vector3 tankMinPosition = new Vector3(-7500.0f, 0.0f, -8000.0f);
		Vector3 tankMaxPosition = new Vector3(7500.0f, 0.0f, 8000.0f);
		/// <summary>
		/// These four flags default to false.
		/// </summary>
		bool colisiontank1, colisiontank2,colisiontank3,colisiontank4;

        float angulo, angulo1, angulo2, angulo3,anguloA,anguloB,anguloC,anguloD;
        TimeSpan tiempocañon;
        float controlangulotorreta1,controlangulotorreta2,controlangulotorreta3,controlangulotorreta4;
        /// <summary>
        /// Each tank's velocity starts at Vector3.Zero.
        /// </summary>
        Vector3 velocitytank = Vector3.Zero;
        Vector3 velocitytank1 = Vector3.Zero;
        Vector3 velocitytank2 = Vector3.Zero;
        Vector3 velocitytank3 = Vector3.Zero;

        SoundEffect menuintro;
        SoundEffectInstance menuintroinstance;

        SoundEffect cañontanque;
        SoundEffectInstance cañontanqueinstance;

        SoundEffect radarspan;
        SoundEffectInstance radarspaninstance;

        SoundEffect metralleta1;
        SoundEffectInstance metralletainstance1;
        SoundEffect metralleta2;
        SoundEffectInstance metralletainstance2;
        SoundEffect metralleta3;
        SoundEffectInstance metralletainstance3;
        SoundEffect metralleta4;
        SoundEffectInstance metralletainstance4;
        SoundEffect metralleta5;
        SoundEffectInstance metralletainstance5;


        SoundEffect soundefecto1;
        SoundEffectInstance soundefectoinstancia1;

        SoundEffect soundefecto2;
        SoundEffectInstance soundefectoinstancia2;


        SoundEffect soundefecto3;
        SoundEffectInstance soundefectoinstancia3;

        SoundEffect soundefecto4;
        SoundEffectInstance soundefectoinstancia4;

        /// <summary>
        /// One field for each level type from Level00 to Level06.
        /// </summary>
        Level00 level00;
        Level01 level01;
        Level02 level02;
        Level03 level03;
        Level04 level04;
        Level05 level05;
        Level06 level06;


        SoundEffectInstance soundexplosioninstance;


        SoundEffectInstance colisioninstancia;

        SoundEffect colision1;
        SoundEffect colision2;
        SoundEffect colision3;
        SoundEffectInstance colisioninstancia1;
        SoundEffectInstance colisioninstancia2;
        SoundEffectInstance colisioninstancia3;

        /// <summary>
        /// The four flags start false.
        /// </summary>
        bool boolmetralleta1 = false;
        bool boolmetralleta2 = false;
        bool boolmetralleta3 = false;
        bool boolmetralleta4 = false;

        

        TimeSpan timeshoot;

        int controlmetralla = 0;
        TimeSpan controlmetralla1;

        float angulodisparo1 = 0;
        float angulodisparo2 = 0;
        float angulodisparo3 = 0;
        float angulodisparo4 = 0;


        /// <summary>
        /// niveljugado has no initializer and defaults to 0, the same value that level is given
        /// explicitly.
        /// </summary>
        int niveljugado;
        int level = 0;

        SpriteFont letrajuegos;

        Bars barra1;

        SoundEffect nivel00sound;
        SoundEffectInstance nivel00soundinstance;

        SoundEffect nivel01sound;
        SoundEffectInstance nivel01soundinstance;

        SoundEffect nivel02sound;
        SoundEffectInstance nivel02soundinstance;

        SoundEffect nivel03sound;
        SoundEffectInstance nivel03soundinstance;

        SoundEffect nivel04sound;
        SoundEffectInstance nivel04soundinstance;

        SoundEffect nivel05sound;
        SoundEffectInstance nivel05soundinstance;

        SoundEffect nivel06sound;
        SoundEffectInstance nivel06soundinstance;

        SoundEffect nivel07sound;
        SoundEffectInstance nivel07soundinstance;

        SoundEffect nivel08sound;
        SoundEffectInstance nivel08soundinstance;

        Texture2D Enemytankimage;
        Texture2D Enemytankimage1;
        Texture2D Friendtankimage;
        Texture2D Enemytankimagedestroy;
        Texture2D Enemytankimagedestroy1;

		Texture2D radarfondo;

		Vector2 RadarImageCenter;
		Texture2D RadarImage;

        RenderState renderizacion;

        ParticleSystem explosionParticles;
        ParticleSystem explosionSmokeParticles;
        ParticleSystem projectileTrailParticles;
        ParticleSystem smokePlumeParticles;
        ParticleSystem fireParticles;

        Texture2D backgroundhelp;

        SoundEffect tankread;
        SoundEffectInstance tankreadinstance;

        SoundEffect tankread1;
        SoundEffectInstance tankreadinstance1;

        /// <summary>
        /// Both scores start at 0.
        /// </summary>
        int score1 = 0;
        int score2 = 0;

        /// <summary>
        /// Read-only, with no setter, so outside code can read the high score but not change it.
        /// </summary>
        public int HighScore
        {
            get { return highScore; }
        }

        PlayerIndex usuarioconectado;

        Texture2D victoria;

        SoundEffect sonidoambiente1;
        SoundEffectInstance sonidoambienteinstancia1;

        SoundEffect sonidoambiente2;
        SoundEffectInstance sonidoambienteinstancia2;

        StorageDevice device;
        object stateobj;

        Model kits;

        SoundEffect kitssonido;
        
        //Sounds
        SoundEffect colision;
        SoundEffect choquetanqueamigo;
        SoundEffect choquetanqueenemigo;

        SoundEffectInstance choquetanqueamigoinstancia;
        SoundEffectInstance choquetanqueenemigoinstancia;

        /// <summary>
        /// These four arrays are created along with the game object, with lengths taken from their
        /// count constants.
        /// </summary>
        GameObject[] missilesenemigos=new GameObject[numMissilesenemigos];
        GameObject[] missilesenemigos1 = new GameObject[numMissilesenemigos1];
        GameObject[] missilesenemigos2 = new GameObject[numMissilesenemigos2];
        GameObject[] missilesenemigos3 = new GameObject[numMissilesenemigos3];

        Texture2D sangretexture1;

        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;

        Texture2D background;
        Texture2D backgroundlobby;
        Texture2D tanquedead;
        Model Planoprueba;

        SoundEffectInstance sonidomenuinstancia;
        SoundEffect sonidomenu;

        private ProjectMercury.Renderers.Renderer particleRenderer;
        ParticleEffect particleEffect;

        private ProjectMercury.Renderers.Renderer particleRenderer1;
        ParticleEffect particleEffect1;

        private ProjectMercury.Renderers.Renderer particleRenderer2;
        ParticleEffect particleEffect2;

        /// <summary>
        /// Unlike the missilesenemigos arrays, these array fields have no initializer. They stay
        /// null until something assigns them, so indexing them before that throws.
        /// </summary>
        GameObject[] enemytanks;

        GameObject[] enemyShips;
        GameObject[] enemyShips1;

        GameObject[] enemybombShips;
        GameObject[] enemybombShips1;

        GameObject[] enemymissilesShips;
        GameObject[] enemymissilesShips1;


        GameObject[] enemybombmines;

        GameObject[] enemymissiles1;

        GameObject[] enemymissiles2;

        GameObject[] enemymetralla1;
        GameObject[] enemymetralla2;
        GameObject[] enemymetralla3;
        GameObject[] enemymetralla4;

        GameObject[] enemymetrallatank;

        /// <summary>
        /// Both explosion positions start at the origin.
        /// </summary>
        Vector3 posicionexplosiones = Vector3.Zero;
        Vector3 posicionexplosiones1 = Vector3.Zero;

        TimeSpan tiempobombardeo;
        int controlhumo = 0;
        Texture2D othergames;

        GameObject[] missiles;

        SoundEffect soundfiremissile1;

        /// <summary>
        /// The four tank objects use distinct types Tank to Tank3, each paired with a damage type
        /// Tankdamage1 to Tankdamage4.
        /// </summary>
        Tank tank;
        Tank1 tank1;
        Tank2 tank2;
        Tank3 tank3;

        Tankdamage1 tankdamage1;
        Tankdamage2 tankdamage2;
        Tankdamage3 tankdamage3;
        Tankdamage4 tankdamage4;

        SoundEffect soundexplosionenemy;

        SpriteFont Estadisticas1;
        SpriteFont Estadisticas2;

        SkyDome sky;

        Model domeModel;
        Effect domeEffect;

        /// <summary>
        /// The cannon's transform array and world matrix are held next to the weapon model.
        /// </summary>
        FirstPersonCamera camera;
        Model weapon;
        Matrix[] weaponTransforms;
        Matrix weaponWorldMatrix;

        /// <summary>
        /// Starts false.
        /// </summary>
        bool enableColorMap = false;

        SpriteFont spritefontmenu;
        SpriteFont spritefontstart;
        SpriteFont spriteloading;

        /// <summary>
        /// Starts at 8. Unlike the constants above, it is a mutable instance field.
        /// </summary>
        int Enemigosmaxdead = 8;
        SpriteFont Puntaje;

        /// <summary>
        /// The green and red missile textures.
        /// </summary>
        Texture2D missilegreen;
        Texture2D missilered;
    }
}
