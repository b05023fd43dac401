/*
 * When the pawn dies, its corpse is destroyed outright, and death text uses the generic died rule
 * pack.
 */
using RimWorld;
using Verse;

namespace LingPawn
{
    public class DeathActionWorker_Destroy : DeathActionWorker
    {
        public override RulePackDef DeathRules => RulePackDefOf.Transition_Died;

        public override void PawnDied(Corpse corpse)
        {
            //死亡时，丢弃遗物
            corpse.Destroy();
        }
    }
}
