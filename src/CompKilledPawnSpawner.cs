/*
 * Spawns extra pawns where a thing leaves a map. The properties class holds the pawn kinds with
 * their counts, a player-faction requirement and a chance. PostDeSpawn checks the chance and the
 * faction, then spawns each kind its count of times.
 */
using System.Collections.Generic;
using RimWorld;
using Verse;
namespace LingPawn
{
    public class CompProperties_KilledPawnSpawner : CompProperties
    {

        public Dictionary<PawnKindDef,int> pawnKinds;
        public bool NeedplayerFaction = true;
        public float Change = 1f;


        public CompProperties_KilledPawnSpawner()
        {
            compClass = typeof(CompKilledPawnSpawner);
        }
    }

    public class CompKilledPawnSpawner : ThingComp
    {


        public new  CompProperties_KilledPawnSpawner Props => (CompProperties_KilledPawnSpawner)props;

        public override void PostDeSpawn(Map map)
        {
            base.PostDeSpawn(map);
            // Change is a probability: at 1 pawns spawn on every despawn, and at 0.25 on about one
            // despawn in four.
            if (Rand.Chance(Props.Change))
            {
                // Passes when NeedplayerFaction is false, or when the parent belongs to the
                // player.
                if ((parent.Faction == Faction.OfPlayer && Props.NeedplayerFaction) || !Props.NeedplayerFaction)
                {
                    SpawnPawns(map);
                }
            }
        }

        private void SpawnPawns(Map map)
        {
            foreach (var item in Props.pawnKinds)
            {
                for (int i = 0; i < item.Value; i++)
                {
                    // Each pawn is generated in parent.Faction, so the new pawns share the
                    // spawner's faction.
                    GenSpawn.Spawn( PawnGenerator.GeneratePawn(item.Key, parent.Faction), parent.Position, map);
                }

            }
        }

    }
}
