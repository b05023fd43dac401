using RimWorld;
using Verse;

namespace LingPawn
{
    public class LingPawn : Pawn
    {
        public override void PreApplyDamage(DamageInfo dinfo, out bool absorbed)
        {
            // The hunger reset runs on every hit, so each hit leaves food at one tenth of its
            // maximum.
            base.PreApplyDamage(dinfo, out absorbed);
            //将饥饿度设为上限的十分之一
            needs.food.CurLevel = needs.food.MaxLevel/10;
            //伤害最多不会超过10点
            if (dinfo.Instigator is Pawn && dinfo.Instigator != this)
            {
                // A hit above 10 from another pawn is capped at 10, and that capped amount is then dealt
                // back to the instigator.
                if (dinfo.Amount > 10)
                {
                    dinfo.SetAmount(10);
                }
                dinfo.Instigator.TakeDamage(dinfo);
            }
            //伤害吸收大于1
            if (dinfo.Amount > 1)
            {
                // Any hit above 1 is absorbed and replaced by a 1-point hit, so a hit of 50 costs
                // this pawn 1.
                absorbed = true;
                dinfo.SetAmount(1);
                base.TakeDamage(dinfo);
            }
        }
    }
}
