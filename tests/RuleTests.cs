// The rules, branches and error paths that the jobs rest on, related cases grouped.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// Every test begins through Play's Start or StartGame, so PlayerPrefs hold only the lines passed
/// in, and the random seed is fixed at 7, which makes the asteroid draws repeatable.
/// </summary>
public class RuleTests : Play
{
    /// <summary>
    /// Five slots ranked by score from highest to lowest, written in the "key TAB value" form that
    /// Start expects.
    /// </summary>
    static readonly string[] Table =
    {
        "scorePlayer1\t100", "namerPlayer1\tAna", "scorePlayer2\t80", "namerPlayer2\tBia",
        "scorePlayer3\t60", "namerPlayer3\tCaio", "scorePlayer4\t40", "namerPlayer4\tDani",
        "scorePlayer5\t20", "namerPlayer5\tEva",
    };

    /// <summary>
    /// With 70 the score takes slot three, 60 and 40 move down, and 20 drops off; the names at and
    /// below that slot repeat the old third name. A tie at 80 goes below the equal score, 30
    /// replaces only the last score, and 10 changes nothing.
    /// </summary>
    [Theory]
    [InlineData(70, "100 80 70 60 40", "Ana Bia Caio Caio Dani")]
    [InlineData(80, "100 80 80 60 40", "Ana Bia Caio Caio Dani")]
    [InlineData(30, "100 80 60 40 30", "Ana Bia Caio Dani Eva")]
    [InlineData(10, "100 80 60 40 20", "Ana Bia Caio Dani Eva")]
    public void The_final_score_takes_its_place_in_the_table(int score, string scores, string names)
    {
        // GameOver is called directly, with pontos set and one frame stepped first, so nothing in
        // play changes the score.
        GerenciadorPontosEVida jogo = StartGame(Table);
        jogo.pontos = score;
        Host.Step();
        jogo.GameOver();
        Run("wait 1.6");
        // Scores are checked both on screen and in PlayerPrefs, so an insertion has to be shown
        // and also saved.
        Assert.Equal(scores, string.Join(" ", Enumerable.Range(1, 5).Select(i => Text("Score" + i))));
        Assert.Equal(names, string.Join(" ", Enumerable.Range(1, 5).Select(i => Text("Nome" + i))));
        Assert.Equal(scores, string.Join(" ", Enumerable.Range(1, 5).Select(i => Pref("scorePlayer" + i))));
        // Host.Type has to succeed exactly when the score beat the lowest entry, 20.
        Assert.Equal(score > 20, Host.Type("Zeca"));
    }

    [Fact]
    public void Missing_slots_read_as_Player1_to_Player5_and_0_and_are_saved()
    {
        // Start with no lines leaves the prefs file empty, so after the 4.1 s splash screen every
        // slot falls back to its default.
        Start();
        Run("wait 4.1");
        for (int i = 1; i <= 5; i++)
        {
            Assert.Equal("Player" + i, Text("Nome" + i));
            Assert.Equal("0", Text("Score" + i));
            Assert.Equal("Player" + i, Pref("namerPlayer" + i));
            // HasKey shows that the defaults were written back and did not merely appear on
            // screen.
            Assert.True(PlayerPrefs.HasKey("scorePlayer" + i));
        }
    }

    [Fact]
    public void SortearComportamentoAsteroid_draws_only_what_its_setting_allows()
    {
        Wave1 wave = StartGame().GetComponent<Wave1>();
        // Forty copies of each size give the fixed-seed draw enough tries to reach each kind the
        // size allows.
        var drawn = new[] { wave.asteroidPequeno, wave.asteroidMedio, wave.asteroidGrande }
            .Select(prefab => Enumerable.Range(0, 40).Select(i => (GameObject)Object.Instantiate(prefab)).ToList()).ToList();
        // A single frame lets each copy's SortearComportamentoAsteroid run; Kinds then requires
        // exactly one ComportamentoAsteroid per copy and no sorter left behind.
        Host.Step();
        string Kinds(List<GameObject> copies)
        {
            foreach (GameObject copy in copies) Assert.Single(copy.GetComponents<ComportamentoAsteroid>());
            Assert.All(copies, copy => Assert.Null(copy.GetComponent<SortearComportamentoAsteroid>()));
            return string.Join(" ", copies.Select(c => c.GetComponent<ComportamentoAsteroid>().GetType().Name).Distinct().OrderBy(n => n));
        }
        Assert.Equal("Simples ZigZag", Kinds(drawn[0]));
        Assert.Equal("Simples SimplesComVelocidade ZigZag", Kinds(drawn[1]));
        Assert.Equal("Simples", Kinds(drawn[2]));
        SimplesComVelocidade fast = drawn[1].Select(c => c.GetComponent<SimplesComVelocidade>()).First(c => c != null);
        // The drawn SimplesComVelocidade carries these set speeds: a fast descent of -150 and a
        // slow descent of -45.
        Assert.Equal(-150f, fast.velocidadeDescidaRapido);
        Assert.Equal(-45f, fast.velocidadeDescidaSimples);
    }

    [Fact]
    public void TirarVida_takes_vida3_then_vida2_then_vida1()
    {
        GerenciadorPontosEVida jogo = StartGame();
        var left = new List<string>();
        for (int i = 0; i < 3; i++)
        {
            jogo.TirarVida();
            Host.Step();
            // This records which life icons still exist after each removal, so the order vida3,
            // vida2, vida1 can be checked.
            left.Add(string.Join(" ", new[] { "vida1", "vida2", "vida3" }.Where(n => Find(n) != null)));
        }
        Assert.Equal(new[] { "vida1 vida2", "vida1", "" }, left);
        Assert.Equal(0, jogo.vidas);
    }

    [Fact]
    public void ZigZag_turns_on_its_timer_and_a_hit_asteroid_keeps_its_course()
    {
        Wave1 wave = StartGame().GetComponent<Wave1>();
        GameObject zigzag = (GameObject)Object.Instantiate(wave.asteroidPequeno, new Vector3(0f, 300f, 0f), Quaternion.identity);
        var zig = zigzag.AddComponent<ZigZag>();
        zig.velocidadeMovimentoLateral = 40f;
        GameObject fast = (GameObject)Object.Instantiate(wave.asteroidPequeno, new Vector3(-300f, 300f, 0f), Quaternion.identity);
        var speed = fast.AddComponent<SimplesComVelocidade>();
        speed.velocidadeDescidaSimples = -30f;
        speed.velocidadeDescidaRapido = -200f;
        // The sorters are destroyed so that only the behaviours added by hand take effect.
        Object.Destroy(zigzag.GetComponent<SortearComportamentoAsteroid>());
        Object.Destroy(fast.GetComponent<SortearComportamentoAsteroid>());
        Host.Step();
        float first = zigzag.rigidbody.velocity.x;
        // The first change in lateral speed, counted in stepped frames, has to come between 0.6
        // and 1.85 seconds.
        float turn = Seconds(() => zigzag.rigidbody.velocity.x != first, 2f);
        Assert.InRange(turn, 0.6f, 1.85f);

        // Once both colliders are gone, the zigzag has to hold its lateral speed for 3 s, and the
        // fast one has to keep its slow -30 descent even below y 192.
        Object.Destroy(zigzag.collider);
        Object.Destroy(fast.collider);
        Host.Step();
        float course = zigzag.rigidbody.velocity.x;
        Run("wait 3");
        Assert.Equal(course, zigzag.rigidbody.velocity.x);
        Assert.True(fast.transform.position.y < 192f);
        Assert.Equal(-30f, fast.rigidbody.velocity.y);
    }

    [Fact]
    public void A_satellite_on_the_last_life_ends_the_game_and_outlives_the_sweep()
    {
        GerenciadorPontosEVida jogo = StartGame();
        // With one life left, a single satellite tap ends the game. The satellite loses its tag
        // and the small asteroids are cleared, yet the satellite itself is still destroyed within
        // 0.6 s.
        jogo.vidas = 1;
        Object.Instantiate(jogo.GetComponent<Wave1>().satelite, new Vector3(-300f, 0f, 0f), Quaternion.identity);
        Run("wait 0.1", "tap Satelite(Clone)");
        GameObject satellite = Find("Satelite(Clone)");
        Assert.NotNull(Find("TelaGameOver(Clone)"));
        Assert.Equal("", satellite.tag);
        Assert.Null(Find("Asteroid Pequeno(Clone)"));
        Run("wait 0.6");
        Assert.True(satellite == null);
    }

    [Fact]
    public void A_giant_is_replaced_while_repetirAsteroidGigante_is_set()
    {
        GerenciadorPontosEVida jogo = StartGame();
        jogo.repetirAsteroidGigante = true;
        GameObject giant = Find("Asteroid Gigante(Clone)");
        // Ten taps break the giant; with the flag set, a new giant has to appear in its place.
        for (int i = 0; i < 10; i++) Run("tap Asteroid Gigante(Clone)");
        Run("wait 0.6");
        Assert.True(giant == null);
        Assert.NotNull(Find("Asteroid Gigante(Clone)"));
    }

    [Fact]
    public void A_giant_leaving_LimiteMorte_takes_three_lives_and_ends_the_game()
    {
        GerenciadorPontosEVida jogo = StartGame();
        GameObject giant = Find("Asteroid Gigante(Clone)");
        // After 1 s below the screen all three lives remain, and they are lost together only when
        // the giant is destroyed, within 10 s.
        giant.transform.position = new Vector3(0f, -500f, 1f);
        Run("wait 1");
        Assert.Equal(3, jogo.vidas);
        Seconds(() => giant == null, 10f);
        Assert.Equal(0, jogo.vidas);
        Assert.NotNull(Find("TelaGameOver(Clone)"));
    }

    [Fact]
    public void Entering_the_credits_again_stops_the_scroll()
    {
        Start();
        // After 1.5 s of scrolling, a second tap on btnCreditos has to put the text back at
        // -383.949 and keep it there.
        Run("wait 4.1", "tap btnCreditos", "wait 1.5");
        Transform text = Find("TextoCreditos").transform;
        Assert.True(text.position.y > -383f);
        Run("tap btnCreditos", "wait 1");
        Assert.Equal(-383.949f, text.position.y, 0.001f);
        Run("wait 1");
        Assert.Equal(-383.949f, text.position.y, 0.001f);
    }

    [Fact]
    public void The_waves_hand_over_in_order_through_both_Wave19_branches()
    {
        GerenciadorPontosEVida jogo = StartGame();
        // The large life count keeps the game from ending during the up to 2000 s run, which stops
        // after 47 handovers.
        jogo.vidas = 1000000;
        var order = new List<string>();
        var at = new List<(float time, int repeat, bool repeatGiant, int giants)>();
        for (int frame = 0; frame < 2000f / Host.Frame && order.Count < 47; frame++)
        {
            Host.Step();
            // A player blows up each giant before it reaches LimiteMorte.
            DetonarAsteroidGigante[] giants = Object.FindObjectsOfType(typeof(DetonarAsteroidGigante)).Cast<DetonarAsteroidGigante>().ToArray();
            foreach (DetonarAsteroidGigante giant in giants)
                if (giant.transform.position.y < 0f && giant.collider != null)
                    for (int i = 0; i < giant.touchCountMax; i++) giant.OnTouchDown();
            string wave = jogo.GetComponent<AsteroidWave>().GetType().Name;
            // A row is added only when the wave type changes. at[k] is therefore the k-th wave
            // entered: at[21] is the return to Wave1, at[40] is the first Wave22, and at[43] is
            // the Wave22 that follows Wave24.
            if (order.Count > 0 && order[order.Count - 1] == wave) continue;
            order.Add(wave);
            at.Add((Time.time, jogo.repeticaoWave, jogo.repetirAsteroidGigante, giants.Count(g => g.collider != null)));
        }
        IEnumerable<string> Waves(params int[] numbers) => numbers.Select(n => "Wave" + n);
        // On its first pass Wave19 leads on to Wave20 and Wave21; on its second pass it leads to
        // Wave22, after which 22, 23 and 24 cycle.
        Assert.Equal(Waves(Enumerable.Range(1, 21).Concat(Enumerable.Range(1, 19)).Concat(new[] { 22, 23, 24, 22, 23, 24, 22 }).ToArray()), order);
        Assert.Equal((0, 1), (at[19].giants, at[20].giants));          // Wave20 brings the giant
        Assert.Equal((1, true), (at[21].repeat, at[21].repeatGiant));    // Wave21: back to Wave1
        Assert.InRange(at[25].time - at[21].time, 179f, 182f);          // and the clock starts again
        Assert.Equal((1, false), (at[40].repeat, at[40].repeatGiant));   // Wave19's second branch
        Assert.True(at[43].repeatGiant);                                // Wave24 brings a giant
        Assert.Equal(1, at[43].giants);
        Assert.Equal(1, at[46].giants);                                 // and only one
    }
}
