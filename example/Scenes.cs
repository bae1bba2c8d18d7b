// The host's part, as the Unity editor's scenes and prefabs would hold it: scene 0 Splash, 1 Menu
// and 2 Jogo, built in code from the scripts' own classes, with the inspector values they read,
// box sizes, sprite widths and the clips whose events the scripts name. Art is blank.
using System.Linq;
using UnityEngine;

/// <summary>
/// Host.Load runs these methods with its building flag set and wakes the scene's components only
/// after the method returns, so fields set after AddComponent are in place by Awake; objects from
/// Prefab stay outside the scene.
/// </summary>
public static class Scenes
{
    /// <summary>Registers the three scenes and loads scene 0, as the player starts.</summary>
    public static void Start()
    {
        // Reset drops scenes from an earlier run; indexes follow the AddScene order, Splash 0,
        // Menu 1 and Jogo 2, and Host.Start loads 0.
        Host.Reset();
        Host.AddScene("Splash", Splash);
        Host.AddScene("Menu", Menu);
        Host.AddScene("Jogo", Jogo);
        Host.Start();
    }

    static GameObject Obj(string name, float x, float y, float z = 0f, GameObject parent = null)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    static GameObject Prefab(string name, float x, float y, float z = 0f)
    {
        // A prefab is never updated or found, so its position only matters as the default place
        // for a copy.
        GameObject go = Host.Prefab(name);
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    /// <summary>A blank sprite of that width, tappable when it has a box.</summary>
    static exSprite Sprite(GameObject go, float width, float boxHeight = 0f)
    {
        var sprite = go.AddComponent<exSprite>();
        sprite.width = width;
        // Without boxHeight there is no collider, so the click raycast cannot hit the sprite; the
        // box is one unit deep.
        if (boxHeight > 0f) go.AddComponent<Collider>().size = new Vector3(width, boxHeight, 1f);
        return sprite;
    }

    static exSpriteFont Text(GameObject go, string text)
    {
        var font = go.AddComponent<exSpriteFont>();
        font.text = text;
        return font;
    }

    /// <summary>The five-slot table: names Nome1..5 at x and scores Score1..5 200 to the right.</summary>
    static exSpriteFont[][] Table(GameObject parent, float x, float rowHeight, float z)
    {
        var names = new exSpriteFont[5];
        var scores = new exSpriteFont[5];
        for (int i = 0; i < 5; i++)
        {
            names[i] = Text(Obj("Nome" + (i + 1), x, 150f - rowHeight * i, z, parent), "");
            names[i].gameObject.AddComponent<GetPlayerName>().player = (Player)i;
            scores[i] = Text(Obj("Score" + (i + 1), x + 200f, 150f - rowHeight * i, z, parent), "0");
            scores[i].gameObject.AddComponent<GetScorePlayer>().player = (Player)i;
        }
        return new[] { names, scores };
    }

    static AudioSource Sound(GameObject go, float length, bool playOnAwake)
    {
        var audio = go.AddComponent<AudioSource>();
        audio.length = length;
        audio.playOnAwake = playOnAwake;
        return audio;
    }

    /// <summary>A half-second clip, calling its event (if any) at its end.</summary>
    static AnimationClip Clip(string name, string eventMethod = null)
    {
        // ClipPlayer fires due events before it checks the clip's end, so an event at the full
        // length still runs on the frame the clip stops.
        return eventMethod == null ? new AnimationClip(name, 0.5f) : new AnimationClip(name, 0.5f, new AnimationEvent(0.5f, eventMethod));
    }

    static Animation Clips(GameObject go, params AnimationClip[] clips)
    {
        var animation = go.AddComponent<Animation>();
        animation.clips.AddRange(clips);
        return animation;
    }

    static exSpriteAnimation SpriteClip(GameObject go, string name, float length, string eventMethod = null)
    {
        var spanim = go.AddComponent<exSpriteAnimation>();
        spanim.animations.Add(eventMethod == null ? new exSpriteAnimClip(name, length) : new exSpriteAnimClip(name, length, new AnimationEvent(length, eventMethod)));
        return spanim;
    }

    /// <summary>A button whose "Selecionado" clip calls onSelected at its end.</summary>
    static T Button<T>(string name, float x, float y, float z, GameObject parent, string onSelected) where T : Component
    {
        // The 160 by 48 box makes the button hittable; the clip's event reaches scripts on this
        // same object, and T is added last.
        GameObject go = Obj(name, x, y, z, parent);
        Sprite(go, 160f, 48f);
        SpriteClip(go, "Selecionado", 0.3f, onSelected);
        return go.AddComponent<T>();
    }

    static GameObject MainCamera()
    {
        // Commands and Host.Step both convert through Camera.main, so every scene builds one at z
        // -10.
        GameObject camera = Obj("Main Camera", 0f, 0f, -10f);
        camera.AddComponent<Camera>();
        return camera;
    }

    static void Splash()
    {
        MainCamera();
        GameObject splash = Obj("Splash", 0f, 0f);
        Sprite(splash, 960f);
        Sound(splash, 4f, true);
        splash.AddComponent<SplashScreen>();
    }

    static void Menu()
    {
        Sound(MainCamera(), 600f, true);
        Obj("TouchInput", 0f, 0f).AddComponent<TouchInput>();

        GameObject menu = Obj("Menu", 0f, 0f);
        Animation menuAnimation = Clips(menu, Clip("SairDaTela"), Clip("EntrarNaTela"));
        Button<ComecarJogo>("btnJogar", -250f, 120f, 0f, menu, "CarregarJogo");
        // The scores and credits buttons are kept so they can be wired to the panels built further
        // down.
        var scoresButton = Button<AtivarMenuScore>("btnScores", -250f, 40f, 0f, menu, "AtivarMenuScores");
        var creditsButton = Button<AtivarCreditos>("btnCreditos", -250f, -40f, 0f, menu, "CreditosSelecionado");
        Button<QuitApp>("btnSair", -250f, -120f, 0f, menu, "FecharAplicacao");

        GameObject sound = Obj("btnSom", 420f, -270f, 0f, menu);
        // Show prints this sprite as the atlas name at its index, somLigado or somDesligado.
        Sprite(sound, 64f, 64f).atlas = new exAtlas("somLigado", "somDesligado");
        var mute = sound.AddComponent<MuteSound>();
        mute.somLigado = new Texture2D { name = "somLigado" };
        mute.somDesligado = new Texture2D { name = "somDesligado" };

        GameObject star = Obj("Estrela", -380f, 250f);
        Sprite(star, 16f);
        exSpriteAnimation shine = SpriteClip(star, "Brilho", 1f);
        shine.defaultAnimation = shine.animations[0];
        var twinkle = star.AddComponent<AtivarBrilhoEstrela>();
        twinkle.cooldown = 3f;
        twinkle.speedAnimation = 2f;

        GameObject scores = Obj("Scores", 0f, 0f);
        // Entering the scores panel ends with an AtivarFadeIn message to this object's scripts.
        Animation scoresAnimation = Clips(scores, Clip("EntrarNaTela", "AtivarFadeIn"), Clip("SairDaTela"));
        // SelectMany puts Nome1..5 before Score1..5, so the ten entries get FadeInScore and
        // FadeOutScore clips in that order and are shared by the fade-in script and the back
        // button.
        Animation[] entries = Table(scores, 150f, 60f, 0f).SelectMany(column => column)
            .Select(entry => Clips(entry.gameObject, Clip("FadeInScore"), Clip("FadeOutScore"))).ToArray();
        scores.AddComponent<AtivarFadeInScores>().objetosParaFadeIn = entries;
        // This mirrors the scores button: that one leaves the menu and enters the panel; back
        // leaves the panel, enters the menu and fades the entries out.
        var back = Button<VoltarMenuPrincipal>("btnVoltar", 250f, -250f, 0f, scores, "RetornarMenu");
        back.objetosParaSairDaTela = new[] { scoresAnimation };
        back.objetosParaEntrarNaTela = new[] { menuAnimation };
        back.objetosFadeOut = entries;
        scoresButton.objetosParaSairDaTela = new[] { menuAnimation };
        scoresButton.objetosParaEntrarNaTela = new[] { scoresAnimation };

        GameObject credits = Obj("Creditos", 0f, 0f);
        Animation creditsAnimation = Clips(credits, Clip("EntrarNaTela", "PodeMovimentar"), Clip("SairDaTela", "PodeMovimentar"));
        // The credits text starts low, at y -383.949 and in front at z -1, under the Creditos
        // object.
        GameObject creditsText = Obj("TextoCreditos", 0f, -383.949f, -1f, credits);
        Sprite(creditsText, 600f);
        var scroll = creditsText.AddComponent<DescerCreditos>();
        // The credits text has its own back script with an empty fade list, handed to
        // DescerCreditos as voltarMenu.
        var creditsBack = creditsText.AddComponent<VoltarMenuPrincipal>();
        creditsBack.objetosParaSairDaTela = new[] { creditsAnimation };
        creditsBack.objetosParaEntrarNaTela = new[] { menuAnimation };
        creditsBack.objetosFadeOut = new Animation[0];
        scroll.voltarMenu = creditsBack;
        credits.AddComponent<AtivarRolagemCreditos>().cred = scroll;
        // Unlike the scores button, this one is given GameObjects, the whole menu and the credits
        // panel, rather than Animations.
        creditsButton.objetosParaSair = new[] { menu };
        creditsButton.menuCreditos = credits;
    }

    /// <summary>A falling kind: tagged "Asteroid", starting just above the screen.</summary>
    static GameObject Falling(string name, float width)
    {
        // The start height is 320 plus half the width, so a 48-wide asteroid starts at 344 and a
        // 128-wide one at 384.
        GameObject go = Prefab(name, 0f, 320f + width / 2f);
        go.tag = "Asteroid";
        Sprite(go, width, width);
        // Every falling kind gets a square box, a half-second explosion clip ending in
        // DeletarObjeto and a half-second sound that does not play on enable.
        SpriteClip(go, "ExplosaoAsteroid", 0.5f, "DeletarObjeto");
        go.AddComponent<Rigidbody>();
        Sound(go, 0.5f, false);
        return go;
    }

    static GameObject Asteroid(string name, float width, int touches, int points, bool withTurbo, float speed, float turbo)
    {
        GameObject go = Falling(name, width);
        var detonar = go.AddComponent<DetonarAsteroid>();
        detonar.touchCountMax = touches;
        detonar.pontos = points;
        var sortear = go.AddComponent<SortearComportamentoAsteroid>();
        sortear.podeSimplesComVelocidade = withTurbo;
        sortear.velocidadeSimples = speed;
        sortear.velocidadeTurbo = turbo;
        sortear.velocidadeLateral = 40f;
        return go;
    }

    static GameObject Giant()
    {
        GameObject explosion = Prefab("ExplosaoAsteroidGigante", 0f, 0f);
        Sprite(explosion, 256f);
        // Instantiating the explosion enables its Animation, which plays Explosao at once through
        // playAutomatically; DestruirMeteoro is sent halfway through the one-second clip.
        Animation blast = Clips(explosion, new AnimationClip("Explosao", 1f, new AnimationEvent(0.5f, "DestruirMeteoro")));
        blast.clip = blast.clips[0];
        blast.playAutomatically = true;
        Sound(explosion, 2f, true);
        explosion.AddComponent<DestruirAsteroidGigante>();

        GameObject touch = Prefab("ExplosaoToque", 0f, 0f);
        Sprite(touch, 32f);

        // The giant starts at y 480, behind the others at z 1, with a 256 box, ten touches for 100
        // points and speed -10.
        GameObject giant = Prefab("Asteroid Gigante", 0f, 480f, 1f);
        giant.tag = "Asteroid";
        Sprite(giant, 256f, 256f);
        giant.AddComponent<Rigidbody>();
        var detonar = giant.AddComponent<DetonarAsteroidGigante>();
        detonar.touchCountMax = 10;
        detonar.pontos = 100;
        detonar.velocidadeSimples = -10f;
        detonar.explosaoAsteroidGigante = explosion;
        giant.AddComponent<ExplosaoMeteoroGrande>().explosaoToque = touch;
        return giant;
    }

    static GameObject PauseMenu()
    {
        GameObject pause = Prefab("MenuPause", 0f, 0f, -2f);
        Sprite(pause, 400f);
        // menuPause points at the prefab that holds the button, so Instantiate remaps it to the
        // copy the button belongs to.
        Button<ResumePause>("btnResume", 0f, 0f, -2f, pause, "ResumeGame").menuPause = pause;
        return pause;
    }

    static GameObject Tutorial()
    {
        GameObject tutorial = Prefab("MenuTutorial", 0f, 0f, -3f);
        Sprite(tutorial, 960f, 640f);
        Clips(tutorial, Clip("EntrarNaTela"), Clip("SairDaTela", "DestruirTutorial"));
        tutorial.AddComponent<DesativarTutorial>();
        return tutorial;
    }

    static GameObject GameOverScreen()
    {
        GameObject screen = Prefab("TelaGameOver", 0f, 0f, -2f);
        Clips(screen, Clip("FadeIn"));
        var gameOver = screen.AddComponent<GameOver>();
        // With x -100 and rows of 50, names sit at y 150 down to -50 and scores 200 to the right,
        // at x 100.
        exSpriteFont[][] table = Table(screen, -100f, 50f, -2f);
        gameOver.players = table[0];
        gameOver.scores = table[1];
        gameOver.textoPlayerNameGameOver = Text(Obj("NomeJogador", 0f, -120f, -2f, screen), "");
        gameOver.textoScoreGameOver = Text(Obj("PontuacaoFinal", 0f, -160f, -2f, screen), "");
        Button<ReplayGame>("btnReplay", -150f, -250f, -2f, screen, "ReplayLevel");
        Button<CarregarMenuPrincipal>("btnMenu", 150f, -250f, -2f, screen, "CarregarMenu");
        return screen;
    }

    static void Jogo()
    {
        Sound(MainCamera(), 600f, true);
        Obj("TouchInput", 0f, 0f).AddComponent<TouchInput>();
        GameObject giant = Giant();

        GameObject manager = Obj("Gerenciador de  Jogo", 0f, 0f);
        var jogo = manager.AddComponent<GerenciadorPontosEVida>();
        var wave = manager.AddComponent<Wave1>();
        // The arguments are width, touches, points, the podeSimplesComVelocidade flag, normal
        // speed and turbo speed; touches and points rise with size: 1 and 10, 2 and 20, 3 and 30.
        wave.asteroidPequeno = Asteroid("Asteroid Pequeno", 48f, 1, 10, false, -60f, 0f);
        wave.asteroidMedio = Asteroid("Asteroid Medio", 80f, 2, 20, true, -45f, -150f);
        wave.asteroidGrande = Asteroid("Asteroid Grande", 128f, 3, 30, true, -35f, 0f);
        wave.asteroidGigante = giant;
        // Satellite and astronaut come from Falling, so they share the Asteroid tag, box,
        // explosion clip and sound, but get their own scripts instead of DetonarAsteroid.
        GameObject satellite = Falling("Satelite", 64f);
        satellite.AddComponent<ComportamentoSatelite>().velocidadeDescida = -50f;
        wave.satelite = satellite;
        GameObject astronaut = Falling("Astronauta", 64f);
        astronaut.AddComponent<ComportamentoAstronauta>().velocidadeDescida = -40f;
        wave.astronauta = astronaut;

        // A 2000 by 20 box at y -420, well below the spawn heights; Host.Triggers sends
        // OnTriggerEnter to both sides when a box overlaps it.
        Obj("LimiteMorte", 0f, -420f).AddComponent<Collider>().size = new Vector3(2000f, 20f, 10f);
        GameObject[] lives = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            lives[i] = Obj("vida" + (i + 1), -440f + 40f * i, 290f);
            Sprite(lives[i], 32f);
        }
        GameObject score = Obj("TextoScore", 400f, 290f);
        GameObject pauseButton = Obj("btnPause", 420f, 230f);
        Sprite(pauseButton, 48f, 48f);
        GameObject tutorialIcon = Obj("IconeTutorial", 350f, 230f);
        Sprite(tutorialIcon, 48f, 48f);

        jogo.vida1 = lives[0];
        jogo.vida2 = lives[1];
        jogo.vida3 = lives[2];
        jogo.textoScore = Text(score, "0");
        // The game-over screen, like the pause menu and tutorial, is a prefab, so these fields
        // hold prefabs, not objects in the scene.
        jogo.telaGameOver = GameOverScreen();
        jogo.botaoPause = pauseButton;
        jogo.asteroidGigante = giant;

        var pause = pauseButton.AddComponent<PausarJogo>();
        pause.menuPause = PauseMenu();
        // Pausing acts on the manager, the pause button and the tutorial icon.
        pause.objetosParaDesativar = new[] { manager, pauseButton, tutorialIcon };
        var tutorial = tutorialIcon.AddComponent<AtivarTutorial>();
        tutorial.menuTutorial = Tutorial();
        tutorial.iconesDeTela = new[] { pauseButton, tutorialIcon };

        Obj("RepeticaoAsteroidGigante", 0f, 0f).AddComponent<RepeticaoAsteroidGigante>().asteroidGigantePrefab = giant;
    }
}
