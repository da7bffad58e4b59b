#region Using Statements
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;
#endregion
namespace Combat_tanks
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        // Direccion de la luz
        Vector3 lightDir = new Vector3(-1.0f/3.0f, 2.0f/3.0f, 2.0f/3.0f);
        /// <summary>
        /// A frustum built from the identity matrix is only the unit clip-space box (x and y from
        /// -1 to 1, z from 0 to 1). It has to be rebuilt from the camera's view times projection
        /// before any visibility test means anything.
        /// </summary>
        BoundingFrustum cameraFrustum = new BoundingFrustum(Matrix.Identity);
        /// <summary>
        /// Both missile flags start true.
        /// </summary>
        private bool limitesmissile1 = true;
        private bool limitesmissile2 = true;
         /// <summary>
        /// Minimo de Fuerza del misil azul y rojo
        /// </summary>
        private int powerdisparomissilesmin = 40;
         /// <summary>
        /// Maximo de Fuerza del misil azul y rojo
        /// </summary>
        private int powerdisparomissilesmax = 60;
        /// <summary>
        /// Fuerza del tanque
        /// </summary>
        private int powertank = 5;
        /// <summary>
        ///  Control de velocidad minima del Tanque
        /// </summary>
        float tankMinVelocity = 10; 
        /// <summary>
        /// Control de velocidad maxima del Tanque
        /// </summary>
        float tankMaxVelocity = 20;
        /// <summary>
        /// Control del angulo de la torreta minimo
        /// </summary>
        private float controlangulotorretafloatmin = 100.0f;
        /// <summary>
        /// Control del angulo de la torreta maxima
        /// </summary>
        private float controlangulotorretafloatmax = 160.0f;
        /// <summary>
        /// One emitter and one listener are shared. Any 3D sound position comes from whatever they
        /// hold when a sound is applied.
        /// </summary>
        private AudioEmitter emitter = new AudioEmitter();
        private AudioListener listener = new AudioListener();
        /// <summary>
        /// Counter for controller vibration; it starts at 0.
        /// </summary>
        int controlvibration = 0;
        /// <summary>
        /// TimeSpan(hours, minutes, seconds): 0 h 8 min 0 s, which is 480 seconds in all.
        /// </summary>
        TimeSpan timetrial = new TimeSpan(0,8,0);
        bool firecontrol = false;
        bool arranquegame = false;
        /// <summary>
        /// The player starts with 10 lives.
        /// </summary>
        int lives = 10;
        /// <summary>
        /// One position counter per tank. There are four, matching tankposition to tankposition3.
        /// </summary>
        int controlpostank1 = 0;
        int controlpostank2 = 0;
        int controlpostank3 = 0;
        int controlpostank4 = 0;
        /// <summary>
        /// Starts at 100, like most of the timing counters in this class.
        /// </summary>
        int controlmusica = 100;
        /// <summary>
        ///  Control del Tiempo si el tanque esta vivo
        /// </summary>
        int controltanqueai = 100;
        /// <summary>
        ///  Control del Tiempo si el Tanque esta en la posicion adecuada
        /// </summary>
        int controlaipos = 0;
        /// <summary>
        /// Starts at 0, unlike controltanqueai, which starts at 100.
        /// </summary>
        int controlai = 0;
        /// <summary>
        ///  Control de tiempo entre niveles
        /// </summary>
        int controllevel = 100;
        /// <summary>
        /// Explosion del misil azul
        /// </summary>
        Vector3 explosionposicion1 = new Vector3(-4469.0f, 300.0f, -2341.0f);
        /// <summary>
        /// Lista de Proyectiles
        /// </summary>
        List<Projectile> projectiles = new List<Projectile>();
        /// <summary>
        /// Counter with no number suffix, separate from controlexplosion1, controlexplosion2 and
        /// controlexplosion3, which cover the blue missile, the red missile and the tank.
        /// </summary>
        int controlexplosion = 0;
        /// <summary>
        /// Control del tiempo para arranque de la explosion del misil azul
        /// </summary>
        int controlexplosion1 = 0;
        /// <summary>
        /// Control del tiempo para arranque de la explosion del misil rojo
        /// </summary>
        int controlexplosion2 = 0;
        /// <summary>
        /// Control de tiempo para saber si el Tanque esta destruido
        /// </summary>
        int controlexplosion3 = 0;
        /// <summary>
        /// Starts at TimeSpan.Zero, so a countdown checked against zero has already run out on the
        /// first frame.
        /// </summary>
        TimeSpan timeToNextProjectile = TimeSpan.Zero;
        /// <summary>
        /// 1280 x 720 is a 16:9 ratio, about 1.78. The projection built in the constructor uses
        /// 4/3, about 1.33, so these two values are set independently.
        /// </summary>
        int windowWidth = 1280;
        int windowHeight = 720;
        /// <summary>
        /// Control de tiempo para Arranque
        /// </summary>
        int controlstorage = 100;
        /// <summary>
        /// Control de tiempo para el limite del juego
        /// </summary>
        int controltrial = 100;
        /// <summary>
        /// Control de tiempo para el disparo
        /// </summary>
        int controlfire = 100;
        /// <summary>
        /// Control de tiempo de disparo
        /// </summary>
        int abcd = 100;
        /// <summary>
        /// Control de tiempo de disparo
        /// </summary>
        int controlaxis1 = 100;
        /// <summary>
        /// Control de tiempo de disparo
        /// </summary>
        int controlaxis2 = 200;
        /// <summary>
        /// Puntuacion Global
        /// </summary>
        int Scoreglobal = 0;
        /// <summary>
        /// Control del nivel anterior del juego
        /// </summary>
        int savelevel = 0;
        /// <summary>
        /// Control posición X de la cámara
        /// </summary>
        int SavecamerapositionX = 0;
        /// <summary>
        /// Control posición Y de la cámara
        /// </summary>
        int SavecamerapositionY = 110;
        /// <summary>
        /// Control posición Z de la cámara
        /// </summary>
        int SavecamerapositionZ = 0;
        /// <summary>
        /// Control de energía de los enemigos en el nivel anterior
        /// </summary>
        int Saveenergyenemy = 0;
        /// <summary>
        /// Control de la vida del jugador en nivel anterior
        /// </summary>
        int Savehealth = 100;
        /// <summary>
        /// Control de la munición en nivel anterior
        /// </summary>
        int Saveammunition = 100;
        /// <summary>
        /// Control de la posición del tanque del jugador
        /// </summary>
        Vector3 Saverobot = new Vector3(0,0,0);
        /// <summary>
        /// Control del tiempo de cada nivel
        /// </summary>
        int Savemission = 0;
        /// <summary>
        /// Control posición X de todos los enemigos en el nivel anterior
        /// </summary>
        int SaveenemyrotacionX = 0;
        /// <summary>
        ///  Control posición Y de todos los enemigos en el nivel anterior
        /// </summary>
        int SaveenemyrotacionY = 0;
        /// <summary>
        /// Control posición Z de todos los enemigos en el nivel anterior
        /// </summary>
        int SaveenemyrotacionZ = 0;
        /// <summary>
        /// Control posición X mínima de los enemigos en el nivel anterior
        /// </summary>
        int SaveenemypositionminX = 0;
        /// <summary>
        /// Control posición Y mínima de los enemigos en el nivel anterior
        /// </summary>
        int SaveenemypositionminY = 0;
        /// <summary>
        /// Control posición Z mínima de los enemigos en el nivel anterior
        /// </summary>
        int SaveenemypositionminZ = -25000;
        /// <summary>
        /// Control posición X máxima de los enemigos en el nivel anterior
        /// </summary>
        int SaveenemypositionmaxX = 0;
        /// <summary>
        /// Control posición Y máxima de los enemigos en el nivel anterior
        /// </summary>
        int SaveenemypositionmaxY = 0;
        /// <summary>
        /// Control posición Z máxima de los enemigos en el nivel anteior
        /// </summary>
        int SaveenemypositionmaxZ = -25000;
        /// <summary>
        /// Control de guardar según la dificultad del juego
        /// </summary>
        int Savedificultadlevel = 1;
        /// <summary>
        /// Holds the IAsyncResult of a Begin/End style call while it is pending. Null means no such
        /// call has been started.
        /// </summary>
        private IAsyncResult result = null;
        /// <summary>
        /// Starts true, so a load is already requested when the game begins.
        /// </summary>
        private bool GameLoadRequested = true;
        /// <summary>
        /// Control de tiempo para el menu
        /// </summary>
        int controlmenuopcion = 100;
        /// <summary>
        ///  Control de tiempo para el menu
        /// </summary>
        int controlmenuopcion1 = 100;
        /// <summary>
        /// Booleano Menupausa True o False
        /// </summary>
        public bool menupause = false;
        /// <summary>
        ///  Control de tiempo para el menu de pausa
        /// </summary>
        int controlpausagame = 100;
        /// <summary>
        /// Control de tiempo para el menu de pausa
        /// </summary>
        int controlpause9 = 100;
        /// <summary>
        /// Control de tiempo para el menu de pausa
        /// </summary>
        int controlpause8 = 100;
        /// <summary>
        /// Control de tiempo para el menu de pausa
        /// </summary>
        int controlpause7 = 100;
        /// <summary>
        /// Three separate flags for pause state. A pause set by one source is tracked apart from a
        /// pause set by another.
        /// </summary>
        bool paused = false;
        bool pauseKeyDown = false;
        bool pausedForGuide = false;

        //INICIO DE KITS//
        /// <summary>
        /// MANEJA LA POSICION DEL KIT DE VIDA, ESTA OCULTO.
        /// </summary>
        Vector3 kitsposicion = new Vector3(0, -500.0f, 0);
        
        /// <summary>
        /// CONTROLA EL TIEMPO PARA QUE APAREZCA EL KIT
        /// </summary>
        int controlkits = 100;
        //FIN DE KITS//

        /// <summary>
        ///  MANEJA LA PRIMERA VEZ QUE EL JUGADOR ENTRA AL JUEGO.
        /// </summary>
        int controldead = 0;
        /// <summary>
        /// Objeto que se maneja en la parte de queda en la parte superior de la pantalla
        /// muestra puntaje, y niveles.
        /// </summary>
        Vector3 ayudavisual = new Vector3(0,110,0);
        /// <summary>
        /// controla el tiempo de disparo del enemigo.
        /// </summary>
        int tiempodisparoenemigo = 0;
        /// <summary>
        /// Controla la vida del jugador.
        /// </summary>
        int health = 100;
        /// <summary>
        /// Control de armadura del jugador.
        /// </summary>
        int armadura = 100;
        /// <summary>
        /// Controla la intensidad de oscuridad de pantalla luego de perder.
        /// </summary>
        int mAlphaValue = 1;
        /// <summary>
        /// Controla el tiempo de arranque del juego.
        /// </summary>
        int lobbyarranque = 1000;

        // variable to store the HighScore locally
        int highScore = 0;
        /// <summary>
        /// Posicion del plano, que es el que da el escenario de la imagen perdida.
        /// </summary>
        Vector3 planoposicion = new Vector3(0, 0 , 0);
        /// <summary>
        /// Controla la rotacion del plano, o sea de la imagen mostrada luego que el usuario
        /// muere.
        /// </summary>
        float planorotacion = -90.0f;

        /// <summary>
        /// Controlar si el jugador toca la camara, para perder vida o no.
        /// </summary>
        int camaradaño = 100;
        /// <summary>
        /// Numero de enemigos que por lo menos deben ser destruidos para pasar a
        /// la siguiente estapa.
        /// </summary>
        int Numberenemy = 8;
        /// <summary>
        /// Control de las balas del arma principal del jugador.
        /// </summary>
        int bullets = 300;
        /// <summary>
        /// Control del nivel de dificultad del juego.
        /// </summary>
        int controlniveldificultad = 0;
        /// <summary>
        /// Control de puntaje actual del jugador.
        /// </summary>
        int score = 0;
        /// <summary>
        /// Numero aleatorio que controla posiciones y mandos de actividad de los enemigos.
        /// </summary>
         Random r = new Random();
        /// <summary>
        /// Fuerza del misil azul
        /// </summary>
        float missilePower1 = 30;  
        /// <summary>
        /// Numero de Tanques Rojos en pantalla
        /// </summary>
        int numenemytanks = 2;
        /// <summary>
        /// Velocidad minima de los aviones
        /// </summary>
        float shipMinVelocity = 30;
        /// <summary>
        /// Velocidad maxima de los aviones
        /// </summary>
        float shipMaxVelocity = 50;
        /// <summary>
        /// Posicion minima que debe tener el avion en las camaras
        /// </summary>
        Vector3 shipMintrucuPosition = new Vector3(-3096, 50, -697);
        /// <summary>
        /// Posicion maxima que debe tener el avion en las camaras
        /// </summary>
        Vector3 shipMaxtrucuPosition = new Vector3(-14929, 50, -13242);
         /// <summary>
        /// Posicion minima que debe tener el avion en pantalla
        /// </summary>
        Vector3 shipMinPosition = new Vector3(-4070, 2000, -60000);
        /// <summary>
        /// Posicion maxima que debe tener el avion en pantalla
        /// </summary>
        Vector3 shipMaxPosition = new Vector3(4500, 3500, -75000);
         /// <summary>
        ///  Posicion minima que debe tener el Avion de las bombas en pantalla
        /// </summary>
        Vector3 shipMinminesPosition = new Vector3(-4070, 2000, -60000);
         /// <summary>
        ///  Posicion maxima que debe tener el Avion de las bombas en pantalla
        /// </summary>
        Vector3 shipMaxminesPosition = new Vector3(4500, 10000, -75000);
        /// <summary>
        /// Numero de aviones
        /// </summary>
        int numEnemyShips = 1;
        /// <summary>
        /// Numero de aviones bomba
        /// </summary>
        int numbombaShips = 1;
        /// <summary>
        /// Numero de aviones minas
        /// </summary>
        int numminesShips = 1;
        /// <summary>
        /// Numero de aviones metralla
        /// </summary>
        int numEnemymetralla = 1;
        /// <summary>
        /// Another separate explosion counter. It starts at 0 like the others.
        /// </summary>
        int controlexplosion9 = 0;
        /// <summary>
        /// Firing timer for the player, separate from tiempodisparoenemigo, which is the enemy's.
        /// </summary>
        int tiempodisparo = 0;
        /// <summary>
        /// Rotacion del Tanque
        /// </summary>
        float tankrotation = 0;
        /// <summary>
        /// Rotacion del Tanque 1
        /// </summary>
        float tankrotation1 = 0;
        /// <summary>
        /// Rotacion del Tanque 2
        /// </summary>
        float tankrotation2 = 0;
        /// <summary>
        /// Rotacion del Tanque 3
        /// </summary>
        float tankrotation3 = 0;
        /// <summary>
        /// Posicion del Tanque
        /// </summary>
        Vector3 tankposition = new Vector3(-7000, 110, -2800);
         /// <summary>
        /// Posicion del Tanque 1
        /// </summary>
        Vector3 tankposition1 = new Vector3(-6728, 110, -3000);
         /// <summary>
        /// Posicion del Tanque 2
        /// </summary>
        Vector3 tankposition2 = new Vector3(-9000, 110, -2207);
        /// <summary>
        /// Posicion del Tanque 3
        /// </summary>
        Vector3 tankposition3 = new Vector3(-8000, 110, -7127);
          /// <summary>
        ///  Control del tiempo para el cambio de posicion de los tanques
        /// </summary>
        int Controlposicionenemigo = 100;
        /// <summary>
        ///  Control del tiempo para el cambio de posicion de los tanques
        /// </summary>
        int Controlposicionenemigo1 = 100;
        /// <summary>
        /// Control del tiempo para el cambio de posicion de los tanques
        /// </summary>
        int Controlposicionenemigo2 = 100;
        /// <summary>
        /// Control del tiempo para el cambio de posicion de los tanques
        /// </summary>
        int Controlposicionenemigo3 = 100;
        /// <summary>
        /// Control del tiempo para el cambio de la energia del tanque
        /// </summary>
        int Controlenergiaenemigo = 100;
        /// <summary>
        /// Control del tiempo para el cambio de la energia del tanque
        /// </summary>
        int Controlenergiaenemigo1 = 100;
         /// <summary>
        /// Control del tiempo para el cambio de la energia del tanque
        /// </summary>
        int Controlenergiaenemigo2 = 100;
          /// <summary>
        /// Control del tiempo para el cambio de la energia del tanque
        /// </summary>
        int Controlenergiaenemigo3 = 100;
        /// <summary>
        /// Posicion de movimiento del target
        /// </summary>
        Vector3 cambionivel = new Vector3(0, 0, 0);
        /// <summary>
        /// Control de Posicion del target teniendo en cuenta X y Z
        /// </summary>
        Vector2 controlcambionivel = new Vector2(20941, -1519);
         /// <summary>
        /// Posicion 0 del target
        /// </summary>
       Vector3 nivel1position = new Vector3(-18717, 110, -0);
        /// <summary>
        /// Posicion 1 del target
        /// </summary>
        Vector3 nivel2position = new Vector3(10772, 110, 11766);
        /// <summary>
        /// Posicion 2 del target
        /// </summary>
        Vector3 nivel3position = new Vector3(-11445, 110, -14478);
         /// <summary>
        /// Posicion 3 del target
        /// </summary>
        Vector3 nivel4position = new Vector3(9374, 110, -18353);
         /// <summary>
        /// Posicion 4 del target
        /// </summary>
       Vector3 nivel5position = new Vector3(-4163, 110, -16614);
        /// <summary>
        /// Posicion 5 del target
        /// </summary>
        Vector3 nivel6position = new Vector3(-4163, 110, -16614);
           /// <summary>
        /// Posicion 6 del target
        /// </summary>
        Vector3 nivel7position = new Vector3(-4163, 110, -16614);
          /// <summary>
        /// Posicion 0 de la explosion de los tanques
        /// </summary>
        Vector3 tankpositiondamage = new Vector3(0, -1000, 0);
          /// <summary>
        /// Posicion 1 de la explosion de los tanques
        /// </summary>
        Vector3 tankpositiondamage1 = new Vector3(0, -1000, 0);
          /// <summary>
        /// Posicion 2 de la explosion de los tanques
        /// </summary>
        Vector3 tankpositiondamage2 = new Vector3(0, -1000, 0);
         /// <summary>
        /// Posicion 3 de la explosion de los tanques
        /// </summary>
        Vector3 tankpositiondamage3 = new Vector3(0, -1000, 0);
          /// <summary>
        /// Control de la camara si el avion destruide la cámara. True o False
        /// </summary>
        bool camaradamage = true;
        /// <summary>
        /// Control de la intensidad de brillo del COUNTDOWN
        /// </summary>
         int mAlphaValue14 = 0;



        /// <summary>
        ///  Cd-Estado del juego
        /// </summary>
        GameState currentGameState = GameState.START;

        /// <summary>
        /// Control de niveles
        /// </summary>
        controlniveles currentcontrolniveles = controlniveles.Cero;

        /// <summary>
        ///  Control de dificultad del Juego
        /// </summary>
        Dificultadjuego currentdificultadjuego = Dificultadjuego.Easy;
          /// <summary>
        /// Control de estados del tanque
        /// </summary>
        Aitanksstate aitanksstate = Aitanksstate.Vigilia;

        /// <summary>
        /// Control de alpha value en los pantallazos de ganar, perder, pausa, opciones y controles
        /// </summary>
         int mAlphaValue10 = 0;
         /// <summary>
         /// Control de de alpha value en los pantallazos de perder por el limite de tiempo, el mision complete y del menu opciones
         /// </summary>
        int mAlphaValue13 = 0;

        /// <summary>
        /// Control de alpha value del menu principal cuando el mouse haya click en new game
        /// </summary>
        int mAlphaValue15 = 255;
        #region Control de alpha value del menu principal cuando el mouse coincida con las 3 opciones
        /// <summary>
        /// Alpha values follow the 0–255 colour byte range: 0 is invisible and 255 is fully opaque.
        /// At 180, about 180/255 = 71% opacity, a menu item looks dimmed until it is highlighted.
        /// </summary>
        int mAlphaValue16 = 180;

        int mAlphaValue17 = 180;

        int mAlphaValue18 = 180;
        #endregion
        #region Control de alpha value del menu principal cuando el mouse haya click en las 2 opciones
          int mAlphaValue19 = 180;

         int mAlphaValue20 = 180;
        #endregion
        #region Control de alpha value del menu mision complete cuando el mouse haya click en las 7 opciones
          /// <summary>
          /// These start dimmed at 180, like the main menu items.
          /// </summary>
          int mAlphaValue21 = 180;

        int mAlphaValue22 = 180;

         int mAlphaValue23 = 180;

         int mAlphaValue24 = 180;

         int mAlphaValue26 = 180;
        #endregion
        #region Control de alpha value de la imagen del boss takes fifth cuando el mouse haya click en feedback
         /// <summary>
         /// Starts at 0, so the image stays hidden until its alpha is raised.
         /// </summary>
         int mAlphaValue25 = 0;
        #endregion
        #region Control de alpha value del menu mision time limit cuando el mouse haya click en las 5 opciones
         int mAlphaValue27 = 180;

         int mAlphaValue28 = 180;
         #endregion
        #region Control de alpha value de la imagen credits cuando el mouse haya click en opcion atras
          /// <summary>
          /// Starts at 0, so the credits image is hidden at first.
          /// </summary>
          int mAlphaValue29 = 0;
        #endregion
        #region Control de alpha value del menu options cuando el mouse haya click en las 5 opciones
          /// <summary>
          /// Options menu items also start dimmed at 180.
          /// </summary>
          int mAlphaValue30 = 180;
         int mAlphaValue31 = 180;

         int mAlphaValue32 = 180;

         int mAlphaValue33 = 180;
         #endregion
        #region Control de alpha value de la imagen controls cuando el mouse haya click en opcion atras
         /// <summary>
         /// Starts at 0, so the controls image is hidden at first.
         /// </summary>
         int mAlphaValue34 = 0;
        #endregion

        #region Booleanos para el menu usando el teclado
         /// <summary>
         /// Both keyboard flags start true.
         /// </summary>
         public bool key_Up_press = true;

        public bool key_Down_press = true;
        #endregion

        #region Controles de tiempo de espera cuando se presione alguna tecla en el menu o en el juego
         /// <summary>
         /// Waits, counted in update steps, between key presses in the menus so one held key does
         /// not repeat every frame.
         /// </summary>
         int PRESIONABAJO = 50;

         int PRESIONARRIBA = 50;

        int controlmenu = 51;

        /// <summary>
        /// Starts high at 1000, like lobbyarranque, so this wait runs much longer than the 50-step
        /// key waits.
        /// </summary>
        int cargavalor = 1000;

        int controlgamepad = 0;
        #endregion

        #region Controles del score
       /// <summary>
       /// C# is case-sensitive, so Score, Health, Armadura and Bullets are separate fields from
       /// score, health, armadura and bullets. They start at 0 while their lowercase counterparts
       /// start at 0, 100, 100 and 300.
       /// </summary>
       int Score = 0;

       int Health = 0;

       int Armadura = 0;

       int Bullets = 0;
        #endregion

        /// <summary>
        /// The GraphicsDeviceManager must be created here in the constructor, because the Game
        /// creates the device from it before Initialize runs. The camera is added to Components so
        /// the framework updates it every frame without an explicit call.
        /// </summary>
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            camera = new FirstPersonCamera(this);
            Components.Add(camera);
            Window.Title = "Combat Tanks";

            // Configure the wall and plane, create View and Projection matrices
            // A wall quad centered on origin, clockwise, normal towards +z
            wall = new Quad(Vector3.Zero, Vector3.Backward, Vector3.Up, 7f, 7f);

            // A plane containing the wall and an extra point for winding order
            wallPlane = new Plane(wall.UpperLeft, wall.UpperRight, wall.LowerLeft);

            // Set up the view looking at the wall from 10 units back
            View = Matrix.CreateLookAt(new Vector3(1, -2, 10), Vector3.Zero, Vector3.Up);

            // We'll use 4/3 aspect ratio, near plane at 1, far plane at 500 units
            Projection = Matrix.CreatePerspectiveFieldOfView(MathHelper.PiOver4, 4.0f / 3.0f, 1.0f, 500.0f);

            //La particula que representa la estela y la explosion del misil
            particleEffect = new ParticleEffect
            {
                new Emitter
                {
                    // Budget caps how many particles this emitter can have alive at once, and Term
                    // is each particle's lifetime in seconds. With Term 2 and ReleaseQuantity 2, a
                    // steady trigger keeps far fewer than 500 alive. The three emitters together
                    // reserve 500 + 600 + 1000 = 2100 particles.
                    Budget = 500,
                    Term = 2,
                    Name = "FirstEmitter",
                    BlendMode = BlendMode.Additive,
                    ReleaseQuantity = 2,
                    MinimumTriggerPeriod = 1,
                    Enabled = true,
                    ReleaseSpeed = new VariableFloat { Value = 128.0f / 255.0f, Variation = 0 },
                    ReleaseColour = new VariableFloat3 { Value = new Vector3(128.0f / 255.0f, 128.0f / 255.0f, 128.0f / 255.0f), Variation = Vector3.Zero },
                    ReleaseOpacity = new VariableFloat { Value = 1, Variation = 0 },
                    ReleaseScale = 20,
                    ReleaseRotation = new VariableFloat { Value = 0, Variation = 0 },
                    ParticleTextureAssetName = "Cloud001",
                    Modifiers = new ModifierCollection
                    {
                        new OpacityModifier { Initial = 0.2f, Ultimate = 0 },
                        new ScaleModifier { InitialScale = 48, UltimateScale = 60 },
                        new DampingModifier { DampingCoefficient = 0.8f },
                        new RotationRateModifier { InitialRate = 1, FinalRate = 0 },
                    }
                },
                new Emitter
                {
                    Budget = 600,
                    Term = 0.4f,
                    Name = "FirstEmitter",
                    BlendMode = BlendMode.None,
                    ReleaseQuantity = 6,
                    MinimumTriggerPeriod = 1,
                    Enabled = true,
                    ReleaseSpeed = new VariableFloat { Value = 50, Variation = 25 },
                    ReleaseColour = new VariableFloat3 { Value = new Vector3(1.0f, 0.5019608f, 0.0f), Variation = new Vector3(0.1f, 0.0f, 0.0f) },
                    ReleaseOpacity = new VariableFloat { Value = 1, Variation = 0 },
                    ReleaseScale = 200,
                    ReleaseRotation = new VariableFloat { Value = 3.14f, Variation = 3.14f },
                    ParticleTextureAssetName = "Particle004",
                    Modifiers = new ModifierCollection
                    {
                        new OpacityModifier { Initial = 0.5f, Ultimate = 0 },
                        new ScaleModifier { InitialScale = 48, UltimateScale = 600 },
                        new RotationRateModifier { InitialRate = 1, FinalRate = 0 },
                    }
                },
                new Emitter
                {
                    Budget = 1000,
                    Term = 1,
                    Name = "FirstEmitter",
                    BlendMode = BlendMode.None,
                    ReleaseQuantity = 4,
                    MinimumTriggerPeriod = 1,
                    Enabled = true,
                    ReleaseSpeed = new VariableFloat { Value = 50, Variation = 25 },
                    ReleaseColour = new VariableFloat3 { Value = new Vector3(1.0f, 0.5019608f, 0.0f), Variation = new Vector3(0.3f, 0.0f, 0.0f) },
                    ReleaseOpacity = new VariableFloat { Value = 1, Variation = 0 },
                    ReleaseScale = 200,
                    ReleaseRotation = new VariableFloat { Value = 3.14f, Variation = 3.14f },
                    ParticleTextureAssetName = "Cloud004",
                    Modifiers = new ModifierCollection
                    {
                        new ScaleModifier { InitialScale = 48, UltimateScale = 32 },
                        new RotationRateModifier { InitialRate = 1, FinalRate = 0 },
                        new OpacityInterpolatorModifier { InitialOpacity = 0, FinalOpacity = 0, MiddleOpacity = 0.15f, MiddlePosition = 0.7f }
                    }
                }
            };

            // The device manager is handed over instead of a GraphicsDevice because no device
            // exists yet inside the constructor. The renderer can only reach the device once the
            // graphics manager has created it.
            particleRenderer = new SpriteBatchRenderer
            {
                GraphicsDeviceService = this.graphics
            };

            //La particula que representa la estela y la explosion del tanque azul
            particleEffect1 = new ParticleEffect
            {
                new Emitter
                {
                    // Smoke trail of the blue tank. The LinearGravityModifier of (0, -150) works
                    // in screen space, where y grows downward, so the smoke drifts up the screen
                    // while it grows from 64 to 130. ReleaseRotation of 0 ± 3.1416 gives each puff
                    // any starting angle in a full turn.
                    Budget = 500,
                    Term = 3,
                    Name = "FirstEmitter",
                    BlendMode = BlendMode.Additive,
                    ReleaseQuantity = 1,
                    Enabled = true,
                    ReleaseSpeed = new VariableFloat { Value = 250, Variation = 100 },
                    ReleaseColour = new VariableFloat3 { Value = new Vector3(128.0f / 255.0f, 128.0f / 255.0f, 128.0f / 255.0f), Variation = Vector3.Zero },
                    ReleaseOpacity = new VariableFloat { Value = 1, Variation = 0 },
                    ReleaseScale = 16,
                    ReleaseRotation = new VariableFloat { Value = 0, Variation = 3.1416f },
                    ParticleTextureAssetName = "Cloud001",
                    Modifiers = new ModifierCollection
                    {
                        new LinearGravityModifier { Gravity = new Vector2(0, -150) },
                        new ScaleModifier { InitialScale = 64, UltimateScale = 130 },
                        new DampingModifier { DampingCoefficient = 0.95f },
                        new RotationRateModifier { InitialRate = MathHelper.PiOver2, FinalRate = 0 },
                        new OpacityInterpolatorModifier { InitialOpacity = 0, FinalOpacity = 0.5f, MiddleOpacity = 0.1f, MiddlePosition = 0 },
                    }
                },
                new Emitter
                {
                    Budget = 1000,
                    Term = 1,
                    Name = "FirstEmitter",
                    BlendMode = BlendMode.None,
                    ReleaseQuantity = 4,
                    MinimumTriggerPeriod = 1,
                    Enabled = true,
                    ReleaseSpeed = new VariableFloat { Value = 50, Variation = 25 },
                    ReleaseColour = new VariableFloat3 { Value = new Vector3(1.0f, 0.5019608f, 0.0f), Variation = new Vector3(0.3f, 0.0f, 0.0f) },
                    ReleaseOpacity = new VariableFloat { Value = 1, Variation = 0 },
                    ReleaseScale = 200,
                    ReleaseRotation = new VariableFloat { Value = 3.14f, Variation = 3.14f },
                    ParticleTextureAssetName = "Cloud004",
                    Modifiers = new ModifierCollection
                    {
                        new ScaleModifier { InitialScale = 48, UltimateScale = 32 },
                        new RotationRateModifier { InitialRate = 1, FinalRate = 0 },
                        new OpacityInterpolatorModifier { InitialOpacity = 0, FinalOpacity = 0, MiddleOpacity = 0.15f, MiddlePosition = 0.7f }
                    }
                }
            };

            // Each particle effect gets its own SpriteBatchRenderer, so the three effects can be
            // drawn separately.
            particleRenderer1 = new SpriteBatchRenderer
            {
                GraphicsDeviceService = this.graphics
            };

            // Same two-emitter layout as particleEffect1. Only the smoke differs: gravity of (150,
            // 0) pushes it sideways to the right instead of upward, and it grows to 256 instead of
            // 130. Each effect uses 500 + 1000 = 1500 particles of budget.
            particleEffect2 = new ParticleEffect
            {
                new Emitter
                {
                    // The grey colour is 128/255, about 0.502 per channel. The 0.5019608 green in
                    // the fire emitters below is the same 128/255 written out.
                    Budget = 500,
                    Term = 3,
                    Name = "FirstEmitter",
                    BlendMode = BlendMode.Additive,
                    ReleaseQuantity = 1,
                    Enabled = true,
                    ReleaseSpeed = new VariableFloat { Value = 250, Variation = 100 },
                    ReleaseColour = new VariableFloat3 { Value = new Vector3(128.0f / 255.0f, 128.0f / 255.0f, 128.0f / 255.0f), Variation = Vector3.Zero },
                    ReleaseOpacity = new VariableFloat { Value = 1, Variation = 0 },
                    ReleaseScale = 16,
                    ReleaseRotation = new VariableFloat { Value = 0, Variation = 3.1416f },
                    ParticleTextureAssetName = "Cloud001",
                    Modifiers = new ModifierCollection
                    {
                        new LinearGravityModifier { Gravity = new Vector2(150, 0) },
                        new ScaleModifier { InitialScale = 64, UltimateScale = 256 },
                        new DampingModifier { DampingCoefficient = 0.95f },
                        new RotationRateModifier { InitialRate = MathHelper.PiOver2, FinalRate = 0 },
                        new OpacityInterpolatorModifier { InitialOpacity = 0, FinalOpacity = 0.5f, MiddleOpacity = 0.1f, MiddlePosition = 0 },
                    }
                },
                new Emitter
                {
                    Budget = 1000,
                    Term = 1,
                    Name = "FirstEmitter",
                    BlendMode = BlendMode.None,
                    ReleaseQuantity = 4,
                    MinimumTriggerPeriod = 1,
                    Enabled = true,
                    ReleaseSpeed = new VariableFloat { Value = 50, Variation = 25 },
                    ReleaseColour = new VariableFloat3 { Value = new Vector3(1.0f, 0.5019608f, 0.0f), Variation = new Vector3(0.3f, 0.0f, 0.0f) },
                    ReleaseOpacity = new VariableFloat { Value = 1, Variation = 0 },
                    ReleaseScale = 200,
                    ReleaseRotation = new VariableFloat { Value = 3.14f, Variation = 3.14f },
                    ParticleTextureAssetName = "Cloud004",
                    Modifiers = new ModifierCollection
                    {
                        new ScaleModifier { InitialScale = 48, UltimateScale = 32 },
                        new RotationRateModifier { InitialRate = 1, FinalRate = 0 },
                        new OpacityInterpolatorModifier { InitialOpacity = 0, FinalOpacity = 0, MiddleOpacity = 0.15f, MiddlePosition = 0.7f }
                    }
                }
            };

            // Renderer for particleEffect2, built the same way as the other two.
            particleRenderer2 = new SpriteBatchRenderer
            {
                GraphicsDeviceService = this.graphics
            };
        }
    }
}
