/*
 * DefOf fills each static field with the loaded def of the same name.
 */
using RimWorld;
using Verse;

namespace LingPawn
{
    [DefOf]
    public static class LingPawnDefOf 
    {
        public static PawnKindDef LingSpecter;
        public static ThingDef MechSerumResurrector;
        public static  HediffDef SpecterCurse;

    }
}
