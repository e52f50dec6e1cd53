/*
 * Holds simulated bottle volumes as four composite groups: waste, DG EvaGreen oil, DG probe oil
 * and DR oil, each built from the bottle group info. Each oil removal moves the same amount into
 * the waste group. All queries and updates are visitors walked over the four groups in a fixed
 * order. Bottle types with no entry in the group info become unavailable modules.
 */
using System.Collections.Generic;
using NLog;
using ZENLERA.InstrumentControl.Simulator.Data.Bottle;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.BottleSM
{
    public class BottleManager
    {
        /// <summary>
        /// Composite of every bottle type from WasteBottleEnumerable, which receives each amount
        /// taken from any oil group.
        /// </summary>
        private IBottleModule _wasteModule;
        private IBottleModule _dgProbeOil;
        private IBottleModule _dgEvaGreenOil;
        private IBottleModule _drOil;
        private readonly BottleGroupInfo _bottleInfo;

        private IBottleModule CreateWasteBottle(Bottle type)
        {
            // A null entry for the type means the bottle has no configuration and yields an
            // UnavailableBottleModule.
            var info = _bottleInfo[type];
            IBottleModule module;
            if (info == null)
            {
                module = new UnavailableBottleModule(type);
            }
            else
            {
                module = new AvailableBottleModule(info.MaxVolume, info.RefillAmounts, type);
            }
            return module;
        }

        private IBottleModule CreateOilBottles(Bottle startType, Bottle endType)
        {
            var mods = new List<IBottleModule>();
            // Builds one module for each type the OilBottleEnumerable yields from startType to
            // endType, and wraps them in one composite so the group is drawn from as a whole.
            using (var enumerator = new OilBottleEnumerable(startType, endType).GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var currentType = enumerator.Current;
                    mods.Add(CreateOilBottle(currentType));
                }
            }
            return new CompositeBottleModule(mods);
        }

        private IBottleModule CreateOilBottle(Bottle type)
        {
            var info = _bottleInfo[type];
            IBottleModule module;
            if (info == null)
            {
                module = new UnavailableBottleModule(type);
            }
            else
            {
                module = new AvailableBottleModule(info.MaxVolume, info.RefillAmounts, type);
            }
            return module;
        }

        public BottleManager(BottleGroupInfo bottleGroupInfo)
        {
            _bottleInfo = bottleGroupInfo;
            var modules = new List<IBottleModule>();
            using (var enumerator = new WasteBottleEnumerable().GetEnumerator())
            {
                while(enumerator.MoveNext())
                {
                    var type = enumerator.Current;
                    modules.Add(CreateWasteBottle(type));
                }
            }
            _wasteModule = new CompositeBottleModule(modules);

            // Each oil group spans a numbered pair of bottle types, for example DGEvaGreen1 to
            // DGEvaGreen2.
            _dgEvaGreenOil = CreateOilBottles(Bottle.DGEvaGreen1, Bottle.DGEvaGreen2);
            _dgProbeOil = CreateOilBottles(Bottle.DGProbe1, Bottle.DGProbe2);
            _drOil = CreateOilBottles(Bottle.DROil1, Bottle.DROil2);
        }

        public void RemoveDgProbeOil(double amount)
        {
            _dgProbeOil.RemoveOil(amount);
            // Waste is credited with the full amount passed in.
            _wasteModule.AddOil(amount);
        }

        public void RemoveDgEvaGreenOil(double amount)
        {
            _dgEvaGreenOil.RemoveOil(amount);
            _wasteModule.AddOil(amount);
        }

        public void RemoveDrOil(double amount)
        {
            _drOil.RemoveOil(amount);
            _wasteModule.AddOil(amount);
        }

        private void VisitModules(IBottleVolumeVisitor visitor)
        {
            // Visitors receive the groups in this order: waste, then EvaGreen, probe and DR.
            _wasteModule.Accept(visitor);
            _dgEvaGreenOil.Accept(visitor);
            _dgProbeOil.Accept(visitor);
            _drOil.Accept(visitor);
        }

        public void FillInVolumes(CurrentBottleVolumeVisitor visitor)
        {
            VisitModules(visitor);
        }

        public bool QueryEmptyBottles(BottleVolumesMaxedVisitor visitor)
        {
            VisitModules(visitor);
            // The result is read from the visitor only after all four groups were visited. The
            // visitor also keeps the matching bottles, which callers read afterwards.
            return visitor.AnyEmptyBottles;
        }

        public void RemoveEmptyBottles(BottleVolumesRemoveVisitor visitor)
        {
            VisitModules(visitor);
        }

        public void AddRemovedBottles(BottleVolumesAddVisitor visitor)
        {
            VisitModules(visitor);
        }

        /// <summary>
        /// Resets all four groups, and BottleReservationManager uses it to drop its booked volumes.
        /// </summary>
        public void ResetBottles()
        {
            _dgEvaGreenOil.Reset();
            _dgProbeOil.Reset();
            _drOil.Reset();
            _wasteModule.Reset();
        }
    }
}
