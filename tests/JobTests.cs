// One test a job of ../shared/jobs.md, each started from the splash screen and played with taps,
// clicks, keys, typed text and time.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// Each test starts a scene with Start or StartGame, whose string arguments are saved prefs as
/// "key&lt;TAB&gt;value" lines. It then plays the scene with Run steps ("wait s", "tap name",
/// "click name", "key name", "type text") and with Seconds, which waits up to a limit for a
/// condition and returns how long that took.
/// </summary>
public class JobTests : Play
{
    [Fact]
    public void Splash_starts_muted_as_saved_and_loads_the_menu_after_four_seconds()
    {
        // Standard error is where print writes, so it is captured for the first 0.1 s; an empty
        // log shows that nothing printed, for example exSpriteAnimation's missing-clip message. It
        // is restored before the asserts run.
        var log = new System.IO.StringWriter();
        System.IO.TextWriter error = System.Console.Error;
        System.Console.SetError(log);
        Start();
        Run("wait 0.1");
        System.Console.SetError(error);
        Assert.False(Find("Splash").audio.mute);
        Assert.Equal("", log.ToString());

        // With soundMute saved as True, the splash is muted; it is still showing at 3.9 s, and by
        // 4.1 s, past its four seconds, the menu has loaded.
        Start("soundMute\tTrue");
        Run("wait 3.9");
        Assert.True(Find("Splash").audio.mute);
        Run("wait 0.2");
        Assert.Equal("Menu", Host.sceneName);
    }

    [Fact]
    public void The_play_button_loads_Jogo_when_its_clip_ends()
    {
        Start();
        // Waiting 4.1 s gets past the splash. The tap only plays Selecionado, and the scene
        // changes 0.3 s later, once that clip has ended.
        Run("wait 4.1", "tap btnJogar");
        Assert.Equal("Selecionado", Find("btnJogar").GetComponent<exSpriteAnimation>().lastPlayed);
        Assert.Equal("Menu", Host.sceneName);
        Run("wait 0.3");
        Assert.Equal("Jogo", Host.sceneName);
    }

    [Fact]
    public void Wave1_spawns_three_asteroids_four_seconds_apart_then_Wave2_places_them_on_screen()
    {
        GameObject manager = StartGame().gameObject;
        // The waits trace the spawn times: Pequeno by 2 s, Medio by 6 s, Grande (carrying
        // DestruirIconeTutorial) by 10 s, and by 14 s Wave2 has replaced Wave1.
        Run("wait 2");
        Assert.NotNull(Find("Asteroid Pequeno(Clone)"));
        Assert.Null(Find("Asteroid Medio(Clone)"));
        Run("wait 4");
        Assert.NotNull(Find("Asteroid Medio(Clone)"));
        Assert.Null(Find("Asteroid Grande(Clone)"));
        Run("wait 4");
        Assert.NotNull(Find("Asteroid Grande(Clone)").GetComponent<DestruirIconeTutorial>());
        Run("wait 4");
        Assert.Null(manager.GetComponent<Wave1>());
        Assert.NotNull(manager.GetComponent<Wave2>());

        // For 250 frames, each asteroid is checked once, in the first frame it appears. Its x must
        // keep the whole sprite on the 960-wide screen, with one unit of slack; a 60-wide sprite,
        // for example, must lie between -451 and 451.
        var seen = new HashSet<GameObject>();
        for (int frame = 0; frame < 250; frame++)
        {
            Host.Step();
            foreach (DetonarAsteroid asteroid in Object.FindObjectsOfType(typeof(DetonarAsteroid)))
            {
                if (!seen.Add(asteroid.gameObject)) continue;
                float half = asteroid.GetComponent<exSprite>().width / 2f;
                Assert.InRange(asteroid.transform.position.x, -480f + half - 1f, 480f - half + 1f);
            }
        }
        // Seeing more than Wave1's three asteroids shows that Wave2 spawned some, and each
        // asteroid must carry exactly one ComportamentoAsteroid.
        Assert.True(seen.Count > 3);
        foreach (GameObject asteroid in seen) Assert.Single(asteroid.GetComponents<ComportamentoAsteroid>());
    }

    /// <summary>
    /// Copies the prefab at (x, y) and destroys its SortearComportamentoAsteroid, so the behaviour
    /// the test adds next is the only one on the copy.
    /// </summary>
    static GameObject Spawn(GameObject prefab, float x, float y)
    {
        var spawned = (GameObject)Object.Instantiate(prefab, new Vector3(x, y, 0f), Quaternion.identity);
        Object.Destroy(spawned.GetComponent<SortearComportamentoAsteroid>());
        return spawned;
    }

    [Fact]
    public void Simples_falls_ZigZag_turns_at_the_edge_and_SimplesComVelocidade_speeds_up_low()
    {
        Wave1 wave = StartGame().GetComponent<Wave1>();
        GameObject simples = Spawn(wave.asteroidPequeno, -200f, 300f);
        simples.AddComponent<Simples>().velocidadeDescida = -30f;
        GameObject zigzag = Spawn(wave.asteroidPequeno, -400f, 300f);
        var zig = zigzag.AddComponent<ZigZag>();
        zig.velocidadeMovimentoDescida = -30f;
        zig.velocidadeMovimentoLateral = 40f;
        GameObject fast = Spawn(wave.asteroidPequeno, 0f, 200f);
        var speed = fast.AddComponent<SimplesComVelocidade>();
        speed.velocidadeDescidaSimples = -30f;
        speed.velocidadeDescidaRapido = -200f;

        // At 0.1 s, the fast one still falls at its slow -30, and ZigZag moves sideways at 40 in
        // one of the two directions. At 1 s, Simples has fallen 30 units, from 300 to 270 (within
        // 0.7 of frame slack). ZigZag, started at -400, is then moving right at 40, and the fast
        // one falls at -200.
        Run("wait 0.1");
        Assert.Equal(-30f, fast.rigidbody.velocity.y);
        float sideways = zigzag.rigidbody.velocity.x;
        Assert.Equal(40f, System.Math.Abs(sideways));
        Run("wait 0.9");
        Assert.Equal(270f, simples.transform.position.y, 0.7f);
        Assert.Equal(40f, zigzag.rigidbody.velocity.x);
        Assert.Equal(-30f, zigzag.rigidbody.velocity.y);
        Assert.Equal(-200f, fast.rigidbody.velocity.y);
    }

    [Fact]
    public void A_tap_or_two_clicks_blow_up_an_asteroid_and_add_its_points()
    {
        StartGame();
        // A tap at 1 s removes the small asteroid's collider at once, plays ExplosaoAsteroid and
        // its sound, and adds 10 points; 0.6 s later the object is destroyed.
        Run("wait 1", "tap Asteroid Pequeno(Clone)");
        GameObject small = Find("Asteroid Pequeno(Clone)");
        Assert.Null(small.collider);
        Assert.Equal("ExplosaoAsteroid", small.GetComponent<exSpriteAnimation>().lastPlayed);
        Assert.True(small.audio.isPlaying);
        Assert.Equal("10", Text("TextoScore"));
        Run("wait 0.6");
        Assert.True(small == null);

        // The medium asteroid keeps its collider after one click and loses it on the second,
        // adding 20 points for a total of 30.
        Run("wait 3.5", "click Asteroid Medio(Clone)");
        GameObject medium = Find("Asteroid Medio(Clone)");
        Assert.NotNull(medium.collider);
        Run("click Asteroid Medio(Clone)", "wait 0.1");
        Assert.Null(medium.collider);
        Assert.Equal("30", Text("TextoScore"));
    }

    [Fact]
    public void Asteroids_reaching_LimiteMorte_take_the_lives_then_the_game_is_over()
    {
        GerenciadorPontosEVida jogo = StartGame();
        GameObject pause = Find("btnPause"), score = Find("TextoScore");
        // Lives are removed from the vida3 end: after the first loss, vida3 is gone and vida2
        // remains.
        Seconds(() => jogo.vidas < 3, 30f);
        Assert.True(Find("vida3") == null);
        Assert.NotNull(Find("vida2"));
        Seconds(() => Find("TelaGameOver(Clone)") != null, 60f);
        Assert.Equal(0, jogo.vidas);
        Assert.True(Find("vida1") == null);
        Assert.False(pause.active);
        Assert.False(score.active);
        Assert.Null(jogo.GetComponent<AsteroidWave>());
        Assert.Empty(GameObject.FindGameObjectsWithTag("Asteroid"));
    }

    [Fact]
    public void A_tapped_satellite_takes_a_life_and_a_tapped_astronaut_ends_the_game()
    {
        GerenciadorPontosEVida jogo = StartGame();
        Wave1 wave = jogo.GetComponent<Wave1>();
        // A tapped satellite takes one life (3 to 2) and explodes without ending the game. From 2
        // lives, a tapped astronaut leaves vidas at -1 and brings up TelaGameOver.
        Object.Instantiate(wave.satelite, new Vector3(-300f, 0f, 0f), Quaternion.identity);
        Run("wait 0.1", "tap Satelite(Clone)");
        GameObject satellite = Find("Satelite(Clone)");
        Assert.Equal(2, jogo.vidas);
        Assert.True(Find("vida3") == null);
        Assert.Equal("ExplosaoAsteroid", satellite.GetComponent<exSpriteAnimation>().lastPlayed);
        Assert.Null(Find("TelaGameOver(Clone)"));
        Run("wait 0.6");
        Assert.True(satellite == null);

        Object.Instantiate(wave.astronauta, new Vector3(300f, 0f, 0f), Quaternion.identity);
        Run("wait 0.1", "tap Astronauta(Clone)");
        Assert.Equal(-1, jogo.vidas);
        Assert.NotNull(Find("TelaGameOver(Clone)"));
        Assert.Equal("ExplosaoAsteroid", Find("Astronauta(Clone)").GetComponent<exSpriteAnimation>().lastPlayed);
    }

    [Fact]
    public void Ten_taps_blow_up_the_giant_and_its_explosion_removes_it_then_itself()
    {
        GerenciadorPontosEVida jogo = StartGame();
        GameObject giant = Find("Asteroid Gigante(Clone)");
        // Each of the first nine taps leaves an ExplosaoToque and keeps the collider. The tenth
        // tap removes the collider, adds 100 points and spawns ExplosaoAsteroidGigante, which sits
        // on the giant at 0.2 s, outlives it at 0.6 s and is itself gone by 2.1 s.
        for (int i = 0; i < 9; i++) Run("tap Asteroid Gigante(Clone)");
        Assert.Equal(9, Host.Scene().Count(g => g.name == "ExplosaoToque(Clone)"));
        Assert.NotNull(giant.collider);
        Assert.Null(Find("ExplosaoAsteroidGigante(Clone)"));
        Run("tap Asteroid Gigante(Clone)");
        Assert.Null(giant.collider);
        Assert.Equal(100, jogo.pontos);
        GameObject explosion = Find("ExplosaoAsteroidGigante(Clone)");
        Run("wait 0.2");
        Assert.Equal(giant.transform.position, explosion.transform.position);
        Run("wait 0.4");
        Assert.True(giant == null);
        Assert.False(explosion == null);
        Run("wait 1.5");
        Assert.True(explosion == null);
        Assert.Null(Find("Asteroid Gigante(Clone)"));
    }

    [Fact]
    public void Pause_stops_the_asteroids_and_the_wave_and_resume_brings_them_back()
    {
        GerenciadorPontosEVida jogo = StartGame();
        Run("wait 1");
        GameObject small = Find("Asteroid Pequeno(Clone)"), pause = Find("btnPause");
        // Pause deactivates the asteroid, the manager and the pause button, so over 5 s the
        // asteroid stays put and no Medio spawns. After resume and 0.3 s, the asteroid has fallen
        // at most 5 units.
        Run("tap btnPause");
        Vector3 where = small.transform.position;
        Assert.False(small.active);
        Assert.False(jogo.gameObject.active);
        Assert.False(pause.active);
        Run("wait 5");
        Assert.Equal(where, small.transform.position);
        Assert.Null(Find("Asteroid Medio(Clone)"));
        Run("tap btnResume", "wait 0.3");
        Assert.True(small.active && jogo.gameObject.active && pause.active);
        Assert.True(Find("MenuPause(Clone)") == null);
        Assert.InRange(small.transform.position.y, where.y - 5f, where.y);
    }

    [Fact]
    public void The_tutorial_hides_the_icons_and_asteroids_until_tapped_and_the_large_asteroid_takes_its_icon()
    {
        StartGame();
        Run("wait 1");
        GameObject small = Find("Asteroid Pequeno(Clone)"), icon = Find("IconeTutorial"), pause = Find("btnPause");
        // Tapping the icon opens MenuTutorial and hides the icon, the pause button and the
        // asteroid. Tapping the menu shows them again, plays SairDaTela, and the menu is destroyed
        // within 0.6 s.
        Run("tap IconeTutorial");
        GameObject tutorial = Find("MenuTutorial(Clone)");
        Assert.Equal("EntrarNaTela", tutorial.animation.lastPlayed);
        Assert.False(icon.active || pause.active || small.active);
        Run("tap MenuTutorial(Clone)");
        Assert.True(icon.active && pause.active && small.active);
        Assert.Equal("SairDaTela", tutorial.animation.lastPlayed);
        Run("wait 0.6");
        Assert.True(tutorial == null);

        // The large asteroid takes three taps, and 0.6 s later the tutorial icon has been
        // destroyed along with it.
        Seconds(() => Find("Asteroid Grande(Clone)") != null, 10f);
        Run("tap Asteroid Grande(Clone)", "tap Asteroid Grande(Clone)", "tap Asteroid Grande(Clone)", "wait 0.6");
        Assert.True(icon == null);
    }

    [Fact]
    public void Game_over_puts_the_score_in_the_table_and_saves_the_typed_name()
    {
        // The saved table is 100, 50, 5, 0, 0; this game scores 10 from one small asteroid, then
        // waits for the lives to run out.
        StartGame("scorePlayer1\t100", "namerPlayer1\tAna", "scorePlayer2\t50", "namerPlayer2\tBia",
            "scorePlayer3\t5", "namerPlayer3\tCaio", "scorePlayer4\t0", "namerPlayer4\tDani",
            "scorePlayer5\t0", "namerPlayer5\tEva");
        Run("wait 1", "tap Asteroid Pequeno(Clone)");
        Seconds(() => Find("TelaGameOver(Clone)") != null, 60f);
        // The final score appears between 1.4 s and 1.6 s after TelaGameOver.
        Run("wait 1.4");
        Assert.Equal("", Text("PontuacaoFinal"));
        Run("wait 0.2");
        Assert.Equal("10", Text("PontuacaoFinal"));
        Assert.Equal("FadeIn", Find("TelaGameOver(Clone)").animation.lastPlayed);
        // The score 10 goes in at place 3, and the rows below move down one, so Eva's 0 drops out.
        // Place 3 shows the name of the row it pushed down (Caio) until a name is typed, and the
        // prefs hold the same table.
        Assert.Equal(new[] { "100", "50", "10", "5", "0" }, Enumerable.Range(1, 5).Select(i => Text("Score" + i)));
        Assert.Equal(new[] { "Ana", "Bia", "Caio", "Caio", "Dani" }, Enumerable.Range(1, 5).Select(i => Text("Nome" + i)));
        Assert.Equal(new[] { "100", "50", "10", "5", "0" }, Enumerable.Range(1, 5).Select(i => Pref("scorePlayer" + i)));
        Assert.Equal("Dani", Pref("namerPlayer5"));

        // The typed name is cut to 9 characters ("Maximiliano Silva" becomes "Maximilia") and goes
        // to NomeJogador, row 3 and namerPlayer3.
        Run("type Maximiliano Silva");
        Assert.Equal("Maximilia", Text("NomeJogador"));
        Assert.Equal("Maximilia", Text("Nome3"));
        Assert.Equal("Maximilia", Pref("namerPlayer3"));
    }

    [Fact]
    public void Replay_starts_Jogo_afresh_and_the_menu_button_loads_the_menu()
    {
        GerenciadorPontosEVida jogo = StartGame();
        Run("wait 1", "tap Asteroid Pequeno(Clone)");
        // TirarVida and GameOver are called directly to end the game at once.
        jogo.TirarVida();
        jogo.GameOver();
        Run("wait 1.6", "tap btnReplay", "wait 0.3");
        // Replay gives a new manager with 3 lives, 0 points and Wave1, and the vida3 icon is back.
        GerenciadorPontosEVida again = Find("Gerenciador de  Jogo").GetComponent<GerenciadorPontosEVida>();
        Assert.NotSame(jogo, again);
        Assert.Equal("Jogo", Host.sceneName);
        Assert.Equal(3, again.vidas);
        Assert.Equal(0, again.pontos);
        Assert.NotNull(again.GetComponent<Wave1>());
        Assert.NotNull(Find("vida3"));

        again.GameOver();
        Run("wait 1.6", "tap btnMenu", "wait 0.3");
        Assert.Equal("Menu", Host.sceneName);
    }

    [Fact]
    public void The_scores_panel_shows_the_saved_table_and_slides_back()
    {
        Start("scorePlayer1\t900", "namerPlayer1\tAna");
        Run("wait 4.1");
        Assert.Equal("Ana", Text("Nome1"));
        Assert.Equal("900", Text("Score1"));
        // btnScores slides Menu out and Scores in, and every row down to Nome5 fades in 0.5 s
        // later. btnVoltar reverses the slide and fades the rows out.
        Run("tap btnScores", "wait 0.3");
        Assert.Equal("SairDaTela", Find("Menu").animation.lastPlayed);
        Assert.Equal("EntrarNaTela", Find("Scores").animation.lastPlayed);
        Assert.Null(Find("Score1").animation.lastPlayed);
        Run("wait 0.5");
        Assert.Equal("FadeInScore", Find("Score1").animation.lastPlayed);
        Assert.Equal("FadeInScore", Find("Nome5").animation.lastPlayed);
        Run("tap btnVoltar", "wait 0.3");
        Assert.Equal("SairDaTela", Find("Scores").animation.lastPlayed);
        Assert.Equal("EntrarNaTela", Find("Menu").animation.lastPlayed);
        Assert.Equal("FadeOutScore", Find("Score1").animation.lastPlayed);
    }

    [Fact]
    public void The_credits_scroll_up_then_return_to_the_menu_and_stop()
    {
        Start();
        Run("wait 4.1", "tap btnCreditos", "wait 0.3");
        Assert.Equal("SairDaTela", Find("Menu").animation.lastPlayed);
        Assert.Equal("EntrarNaTela", Find("Creditos").animation.lastPlayed);
        Transform text = Find("TextoCreditos").transform;
        Run("wait 0.5");
        // The credits start near -383.95 and rise 30 units a second, so they pass 365 after about
        // 25 s, inside the 30 s limit. 0.6 s after SairDaTela, the text is back at its start, and
        // it stays there.
        float start = text.position.y;
        Assert.InRange(start, -383.949f, -382f);
        Run("wait 1");
        Assert.Equal(30f, text.position.y - start, 1f);
        Seconds(() => Find("Creditos").animation.lastPlayed == "SairDaTela", 30f);
        Assert.True(text.position.y > 365f);
        Assert.Equal("EntrarNaTela", Find("Menu").animation.lastPlayed);
        Run("wait 0.6");
        Assert.Equal(-383.949f, text.position.y, 0.001f);
        Run("wait 1");
        Assert.Equal(-383.949f, text.position.y, 0.001f);
    }

    [Fact]
    public void The_sound_button_toggles_every_source_and_later_scenes_start_as_saved()
    {
        Start();
        Run("wait 4.1");
        AudioSource music = Find("Main Camera").audio;
        exSprite sprite = Find("btnSom").GetComponent<exSprite>();
        // Each tap flips the music's mute, the soundMute pref ("True" or "False") and the button's
        // atlas element between somDesligado and somLigado.
        Run("tap btnSom");
        Assert.True(music.mute);
        Assert.Equal("True", Pref("soundMute"));
        Assert.Equal(sprite.atlas.GetIndexByName("somDesligado"), sprite.index);
        Run("tap btnSom");
        Assert.False(music.mute);
        Assert.Equal("False", Pref("soundMute"));
        Assert.Equal(sprite.atlas.GetIndexByName("somLigado"), sprite.index);

        // With sound muted and saved, the Jogo scene's music, a spawned asteroid and a giant
        // explosion made later all start muted.
        Run("tap btnSom", "tap btnJogar", "wait 0.4");
        Assert.Equal("Jogo", Host.sceneName);
        Assert.True(Find("Main Camera").audio.mute);
        Assert.True(Find("Asteroid Pequeno(Clone)").audio.mute);
        for (int i = 0; i < 10; i++) Run("tap Asteroid Gigante(Clone)");
        Assert.True(Find("ExplosaoAsteroidGigante(Clone)").audio.mute);
    }

    [Fact]
    public void Escape_only_sets_a_flag_and_the_quit_button_ends_the_program()
    {
        Start();
        // Escape neither quits nor leaves the menu, and btnSair quits 0.3 s after the tap, not at
        // it.
        Run("wait 4.1", "key Escape", "wait 0.5");
        Assert.False(Host.quit);
        Assert.Equal("Menu", Host.sceneName);
        Run("tap btnSair");
        Assert.False(Host.quit);
        Run("wait 0.3");
        Assert.True(Host.quit);
    }

    [Fact]
    public void The_star_replays_its_default_animation_at_its_speed_every_cooldown()
    {
        Start();
        Run("wait 4.1");
        exSpriteAnimation shine = Find("Estrela").GetComponent<exSpriteAnimation>();
        // The default clip runs at speed 2. It first plays about 3 s after this point and lasts
        // about 0.5 s; the next play starts about 2.5 s later, 3 s from start to start.
        Assert.Equal(2f, shine.defaultAnimation.speed);
        Assert.InRange(Seconds(() => shine.isPlaying, 4f), 2.9f, 3.1f);
        Assert.Equal("Brilho", shine.lastPlayed);
        Assert.InRange(Seconds(() => !shine.isPlaying, 1f), 0.45f, 0.55f);
        Assert.InRange(Seconds(() => shine.isPlaying, 4f), 2.45f, 2.55f);
    }
}
