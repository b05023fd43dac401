/*
 * Tests the LingPawn classes against the stubbed game. A killed-pawn spawner comp should place
 * pawns at its parent's cell, with the parent's faction, when the parent despawns. A use effect
 * should leave a second thing at the user's cell and strip the user's parents and faction. A death
 * action should remove a corpse, and an incident should fire only after a colonist death. Specter
 * damage should be cut to one point and partly reflected to pawn attackers. xUnit builds a fresh
 * 99-cell map for each test, but Find's stats and letter stack are static and carry over between
 * tests.
 */
using LingPawn;
using RimWorld;
using Verse;
using Xunit;

public class JobTests
{
    readonly Map map = new() { Size = 99 };
    /// <summary>
    /// Runs once before any test and fills the def fields the tested classes read. LingSpecter's
    /// race points at LingPawn, so PawnGenerator's Activator call builds a LingPawn rather than a
    /// plain Pawn.
    /// </summary>
    static JobTests()
    {
        LingPawnDefOf.LingSpecter = new() { race = new() { thingClass = typeof(LingPawn.LingPawn) } };
        LingPawnDefOf.MechSerumResurrector = new();
        LingPawnDefOf.SpecterCurse = new();
    }

    /// <summary>
    /// The rows check three things. A player-owned parent that needs the player faction gets the
    /// two LingSpecter pawns, while the kind mapped to 0 adds none. A non-player parent that needs
    /// the player faction gets nothing, and so does a chance of 0.
    /// </summary>
    [Theory]
    [InlineData(true, true, 1, 2)]
    [InlineData(false, true, 1, 0)]
    [InlineData(false, false, 1, 2)]
    [InlineData(true, true, 0, 0)]
    public void SpawnerSpawnsKindsOnDespawn(bool player, bool needPlayer, float chance, int count)
    {
        var parent = new ThingWithComps { Faction = player ? Faction.OfPlayer : new() };
        var props = new CompProperties_KilledPawnSpawner { pawnKinds = new() { [LingPawnDefOf.LingSpecter] = 2, [new()] = 0 }, NeedplayerFaction = needPlayer, Change = chance };
        parent.comps.Add(new CompKilledPawnSpawner { parent = parent, props = props });
        // Spawning then despawning fires the comp's PostDeSpawn with the map captured before Map
        // is cleared. That makes the spawned pawns the only things left on the map.
        GenSpawn.Spawn(parent, new(3, 0, 4), map).DeSpawn();
        Assert.Equal(count, map.things.Count);
        Assert.All(map.things, pawn => Assert.Equal((parent.Position, parent.Faction), (pawn.Position, pawn.Faction)));
    }

    [Fact]
    public void KillToLifeLeavesResurrectorAndCursedLoner()
    {
        var user = (Pawn)GenSpawn.Spawn(new Pawn { Faction = Faction.OfPlayer, mother = new(), father = new() }, new(2, 0, 5), map);
        new CompUseEffect_KillToLife().DoEffect(user);
        // The user itself stays on the map, so two positions mean the effect spawned exactly one
        // more thing, on the user's cell.
        Assert.Equal([user.Position, user.Position], map.things.ConvertAll(thing => thing.Position));
        // Order matters here: the anesthetic must be added before the curse.
        Assert.Equal([HediffDefOf.Anesthetic, LingPawnDefOf.SpecterCurse], user.health.hediffs);
        Assert.True(user.mother == null && user.father == null && user.Faction == null);
    }

    [Fact]
    public void DestroyRemovesCorpse()
    {
        var corpse = (Corpse)GenSpawn.Spawn(new Corpse(), new(1, 0, 1), map);
        var worker = new DeathActionWorker_Destroy();
        worker.PawnDied(corpse);
        Assert.Empty(map.things);
        Assert.Equal(RulePackDefOf.Transition_Died, worker.DeathRules);
    }

    [Fact]
    public void SpecterComesOnlyAfterColonistKilled()
    {
        var worker = new IncidentWorker_LingSpecterIn();
        // A map of size 0 makes the stub's entry-cell finder fail, so TryExecute must return false
        // and spawn nothing.
        var noCells = new Map();
        Assert.False(worker.CanFireNow(map));
        // This static counter is never reset, so it persists into any later test.
        Find.StoryWatcher.statsRecord.colonistsKilled = 1;
        Assert.True(worker.CanFireNow(map));
        Assert.False(worker.TryExecute(new() { target = noCells }));
        Assert.Empty(noCells.things);
        Assert.True(worker.TryExecute(new() { target = map }));
        var specter = Assert.IsType<LingPawn.LingPawn>(Assert.Single(map.things));
        var cell = specter.Position;
        // Indices run 0 to 98 on this map, so the specter must land within six cells of at least
        // one edge.
        Assert.True(cell.x <= 6 || cell.z <= 6 || cell.x >= 98 - 6 || cell.z >= 98 - 6);
        Assert.Equal(Faction.OfPlayer, specter.Faction);
        // Single holds only while no other test has sent a letter to the static stack.
        Assert.Single(Find.LetterStack.letters);
    }

    [Theory]
    [InlineData(50, true)]
    [InlineData(50, false)]
    [InlineData(1, false)]
    public void SpecterTakesOnePointAndReflectsCappedPawnHits(float amount, bool fromPawn)
    {
        var specter = PawnGenerator.GeneratePawn(LingPawnDefOf.LingSpecter);
        var attacker = new Pawn();
        specter.TakeDamage(new(amount, fromPawn ? attacker : null));
        Assert.Equal(1, specter.DamageTaken);
        Assert.Equal(specter.needs.food.MaxLevel / 10, specter.needs.food.CurLevel);
        // A 50-point or 1-point hit leaves the specter with exactly 1 damage. An attacking pawn
        // takes 11, whatever the amount; with no pawn instigator, no one takes damage.
        Assert.Equal(fromPawn ? 10 + 1 : 0, attacker.DamageTaken);
        // No assertion follows: this line only checks that a specter hitting itself completes
        // without throwing.
        specter.TakeDamage(new(1, specter));
    }
}
