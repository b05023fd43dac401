/*
 * Using the item spawns a MechSerumResurrector at the user's cell. It then anesthetizes the user,
 * adds SpecterCurse, clears both parent links and drops the user from its faction.
 */
using RimWorld;
using Verse;
namespace LingPawn
{
    public class CompUseEffect_KillToLife : CompUseEffect
    {
        public override void DoEffect(Pawn usedBy)
        {
            //调用基类
            base.DoEffect(usedBy);
            //生成机械复苏体
            GenSpawn.Spawn(LingPawnDefOf.MechSerumResurrector, usedBy.Position, usedBy.Map);
            //麻醉
            usedBy.health.AddHediff(HediffDefOf.Anesthetic);
            //附加诅咒
            usedBy.health.AddHediff(LingPawnDefOf.SpecterCurse);
            //抹除亲属关系
            //父母
            ParentRelationUtility.SetMother(usedBy, null);
            // Only the parent links are cleared here; other relations stay.
            ParentRelationUtility.SetFather(usedBy, null);
            //脱离阵营
            usedBy.SetFaction(null);
        }
    }
}
