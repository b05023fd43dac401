/*
 * Brings one LingSpecter onto a map as a player pawn, but only after at least one colonist has
 * been killed. It finds an entry cell, spawns the pawn near it, adds it to the player's faction
 * and sends a positive letter that targets it.
 */
using System;
using RimWorld;
using Verse;
namespace LingPawn
{
    public class IncidentWorker_LingSpecterIn : IncidentWorker
    {
        protected override bool CanFireNowSub(IIncidentTarget target)
        {
            return Find.StoryWatcher.statsRecord.colonistsKilled > 0;
        }

        protected override bool TryExecuteWorker(IncidentParms parms)
        {
            Map map = (Map)parms.target;
            IntVec3 loc;
            // If no entry cell is found, nothing is spawned and the incident fails.
            if (!RCellFinder.TryFindRandomPawnEntryCell(out loc, map, CellFinder.EdgeRoadChance_Animal, null))
            {
                return false;
            }
            Pawn pawn = PawnGenerator.GeneratePawn(LingPawnDefOf.LingSpecter);
            // Placed within 6 cells of the entry cell, with a random facing.
            GenSpawn.Spawn(pawn, CellFinder.RandomClosewalkCellNear(loc, map, 6, null), map, Rot4.Random);
            pawn.SetFaction(Faction.OfPlayer, null);
            string label = "LetterLabelLingSpecterIn".Translate();
            string text = "LetterTextLingSpecterIn".Translate();
            Find.LetterStack.ReceiveLetter(label, text, LetterDefOf.PositiveEvent, pawn, null);
            return true;
        }
    }
}
