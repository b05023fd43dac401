// Stand-in for the game's Verse assembly, which no registry serves: only what src/ calls.
using System;
using System.Collections.Generic;
using RimWorld;

namespace Verse;

public class Def
{
    public string defName;
    public override string ToString() => defName;
}
public class ThingDef : Def
{
    public Type thingClass = typeof(Thing);
}
public class PawnKindDef : Def
{
    public ThingDef race;
}
public class HediffDef : Def { }
public class RulePackDef : Def { }
public class LetterDef : Def { }
public static class HediffDefOf
{
    public static HediffDef Anesthetic = new() { defName = "Anesthetic" };
}
public static class RulePackDefOf
{
    public static RulePackDef Transition_Died = new();
}
public static class LetterDefOf
{
    public static LetterDef PositiveEvent = new() { defName = "PositiveEvent" };
}
public record struct IntVec3(int x, int y, int z);
public struct Rot4
{
    public static Rot4 Random => new();
}
public class Map : IIncidentTarget
{
    public int Size;
    public List<Thing> things = new();
}
public struct DamageInfo(float amount, Thing instigator = null)
{
    public float Amount = amount;
    public Thing Instigator = instigator;
    public void SetAmount(float value) => Amount = value;
}
public class Thing
{
    public IntVec3 Position;
    public Map Map;
    public Faction Faction;
    public float DamageTaken;
    public void SetFaction(Faction faction, Pawn recruiter = null) => Faction = faction;
    public virtual void DeSpawn()
    {
        Map.things.Remove(this);
        Map = null;
    }
    /// <summary>
    /// Destroy here only despawns, unlike RimWorld, where it also marks the thing as destroyed.
    /// </summary>
    public void Destroy() => DeSpawn();
    public virtual void PreApplyDamage(DamageInfo dinfo, out bool absorbed) => absorbed = false;
    public void TakeDamage(DamageInfo dinfo)
    {
        PreApplyDamage(dinfo, out bool absorbed);
        DamageTaken += absorbed ? 0 : dinfo.Amount;
    }
}
public class ThingWithComps : Thing
{
    public List<ThingComp> comps = new();
    public override void DeSpawn()
    {
        Map map = Map;
        base.DeSpawn();
        comps.ForEach(comp => comp.PostDeSpawn(map));
    }
}
public class Corpse : ThingWithComps { }
public class CompProperties
{
    public Type compClass;
}
public class ThingComp
{
    public ThingWithComps parent;
    public CompProperties props;
    public virtual void PostDeSpawn(Map map) { }
}
public class Pawn : ThingWithComps
{
    public Pawn_HealthTracker health = new();
    public Pawn_NeedsTracker needs = new();
    public Pawn mother, father;
}
public class Pawn_HealthTracker
{
    public List<HediffDef> hediffs = new();
    public void AddHediff(HediffDef def) => hediffs.Add(def);
}
public class Pawn_NeedsTracker
{
    public Need_Food food = new();
}
public class Need_Food
{
    public float CurLevel = 1f, MaxLevel = 1f;
}
public abstract class DeathActionWorker
{
    public virtual RulePackDef DeathRules => null;
    public abstract void PawnDied(Corpse corpse);
}
public static class GenSpawn
{
    public static Thing Spawn(Thing newThing, IntVec3 loc, Map map, Rot4 rot = default)
    {
        (newThing.Position, newThing.Map) = (loc, map);
        map.things.Add(newThing);
        return newThing;
    }
    public static Thing Spawn(ThingDef def, IntVec3 loc, Map map) => Spawn((Thing)Activator.CreateInstance(def.thingClass), loc, map);
}
public static class PawnGenerator
{
    public static Pawn GeneratePawn(PawnKindDef kindDef, Faction faction = null)
    {
        var pawn = (Pawn)Activator.CreateInstance(kindDef.race.thingClass);
        pawn.SetFaction(faction);
        return pawn;
    }
}
public static class CellFinder
{
    public const float EdgeRoadChance_Animal = 0f;
    /// <summary>
    /// This stub ignores extraValidator and walkability and only clamps a random offset into the
    /// map, unlike RimWorld, which checks both.
    /// </summary>
    public static IntVec3 RandomClosewalkCellNear(IntVec3 root, Map map, int radius, Predicate<IntVec3> extraValidator)
    {
        int Near(int value) => Math.Clamp(value + Random.Shared.Next(-radius, radius + 1), 0, map.Size - 1);
        return new(Near(root.x), 0, Near(root.z));
    }
}
public static class Rand
{
    public static bool Chance(float chance) => Random.Shared.NextDouble() < chance;
}
public static class Find
{
    public static StoryWatcher StoryWatcher = new();
    public static LetterStack LetterStack = new();
}
public class LetterStack
{
    public List<(string, string, LetterDef, Thing)> letters = new();
    public void ReceiveLetter(string label, string text, LetterDef textLetterDef, Thing lookTarget, string debugInfo) =>
        letters.Add((label, text, textLetterDef, lookTarget));
}
public static class Translator
{
    /// <summary>
    /// Returns the key unchanged, unlike RimWorld, which looks up the active language's text for
    /// the key.
    /// </summary>
    public static string Translate(this string key) => key;
}
