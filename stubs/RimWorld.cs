// Stand-in for the game's RimWorld assembly: only what src/ calls.
using System;
using Verse;

namespace RimWorld;

public class DefOf : Attribute { }
public class Faction
{
    public static readonly Faction OfPlayer = new();
}
public interface IIncidentTarget { }
public class IncidentParms
{
    public IIncidentTarget target;
}
public abstract class IncidentWorker
{
    public bool CanFireNow(IIncidentTarget target) => CanFireNowSub(target);
    protected virtual bool CanFireNowSub(IIncidentTarget target) => true;
    public bool TryExecute(IncidentParms parms) => TryExecuteWorker(parms);
    protected abstract bool TryExecuteWorker(IncidentParms parms);
}
public static class RCellFinder
{
    /// <summary>
    /// This stub ignores roadChance and extraValidator and takes any edge cell, unlike RimWorld,
    /// which filters edge cells by the validator and walkability.
    /// </summary>
    public static bool TryFindRandomPawnEntryCell(out IntVec3 result, Map map, float roadChance, Predicate<IntVec3> extraValidator)
    {
        int along = Random.Shared.Next(map.Size), edge = Rand.Chance(0.5f) ? 0 : map.Size - 1;
        result = Rand.Chance(0.5f) ? new(along, 0, edge) : new(edge, 0, along);
        return map.Size > 0;
    }
}
public class CompUseEffect : ThingComp
{
    public virtual void DoEffect(Pawn usedBy) { }
}
public class StoryWatcher
{
    public StatsRecord statsRecord = new();
}
public class StatsRecord
{
    public int colonistsKilled;
}
public static class ParentRelationUtility
{
    public static void SetMother(Pawn pawn, Pawn newMother) => pawn.mother = newMother;
    public static void SetFather(Pawn pawn, Pawn newFather) => pawn.father = newFather;
}
