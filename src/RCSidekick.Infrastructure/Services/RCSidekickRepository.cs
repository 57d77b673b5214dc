/*
 * Provides get and save operations for battery types, battery brands, cycles and cycle types, all
 * served from shared lists held on RCSidekickData rather than read from the database on every
 * call. Each getter first checks its list. When the list is null, the getter reads the rows
 * through RCSidekickContext, maps them to DTOs, stores the list on RCSidekickData and calls
 * SerializeRCSidekickData; otherwise it returns a newly sorted list built from the cache. Each
 * Save works only on those cached lists, so a getter must fill the list first; Save then updates
 * the record with the same Id or appends the dto under an Id from GetNextId, marks it dirty,
 * stamps UpdateTime and serializes. The cycle getters also need the Batteries and CycleTypes lists
 * loaded, because their cached path looks up Battery and CycleType by Id.
 */
namespace RCSidekick.Infrastructure.Services
{
    #region Namespaces

    using Core.Dto;
    using Infrastructure.Mappers;
    using Infrastructure.Models;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    #endregion

    /// <summary>
    /// The data access layer for the BatteryType model.
    /// </summary>
    public class BatteryTypeRepository : RCSidekickRepository
    {
        /// <summary>
        /// Gets the battery types.
        /// </summary>
        public List<BatteryTypeDto> GetBatteryTypes()
        {
            // Stays empty if loading fails before any row is mapped, so callers get an empty list
            // rather than null on error.
            var result = new List<BatteryTypeDto>();

            try
            {
                // A null list means nothing has been loaded yet. An empty but non-null list counts
                // as loaded, so the database is not read again for it.
                if (RCSidekickData.BatteryTypes == null)
                {
                    using (var context = new RCSidekickContext())
                    {
                        // Sorted by Type in the query, so the first-load result has the same order
                        // as the OrderBy in the cached path below.
                        var query =
                            from bt in context.BatteryTypes
                            orderby bt.Type ascending
                            select bt;

                        foreach (var batteryType in query)
                        {
                            var mapper = new BatteryTypeMapper();
                            var batteryTypeDto = mapper.MapEntityToDto(batteryType);

                            result.Add(batteryTypeDto);
                        }

                        // The cache is assigned only after every row is mapped. If mapping throws
                        // midway, the cache stays null, the partial result is returned, and the
                        // next call tries the database again. The returned list is this same
                        // object, so a caller who adds to it also changes the cache.
                        RCSidekickData.BatteryTypes = result;

                        // Runs after the assignment above, so the call sees the new list already
                        // in place.
                        this.SerializeRCSidekickData();
                    }
                }
                else
                {
                    // ToList builds a new list, so adding to or removing from the returned list
                    // leaves the cache alone. Example: cached Types "NiMH" then "LiPo" come back
                    // as "LiPo", "NiMH".
                    result = RCSidekickData.BatteryTypes.OrderBy(m => m.Type).ToList();
                }
            }
            catch (Exception ex)
            {
                // The error is only written to the console, and the result may be empty or
                // partial.
                Console.WriteLine(ex);
            }

            return result;
        }

        /// <summary>
        /// Save a battery type in the database.
        /// </summary>
        /// <param name="dto">The battery type dto model.</param>
        public void Save(BatteryTypeDto dto)
        {
            try
            {
                // Needs GetBatteryTypes to have run first. If the list is still null, Where throws
                // and the caller sees the wrapped exception below. Two cached records with the
                // same Id make SingleOrDefault throw the same way.
                var entityRecord = RCSidekickData.BatteryTypes.Where(m => m.Id == dto.Id).SingleOrDefault();

                if (entityRecord == null)
                {
                    // Any dto whose Id matches no cached record is treated as new, and its Id is
                    // overwritten. For example, if the cache holds Ids 1 and 2, a dto with Id 7
                    // gets whatever GetNextId returns for that list, not 7.
                    dto.Id = this.GetNextId(RCSidekickData.BatteryTypes.ToList<BaseDto>());
                    // add
                    dto.IsDirty = true;
                    dto.UpdateTime = DateTime.Now;
                      // The caller's dto object itself goes into the cache, so changes the caller
                      // makes to it later also show up there.
                      RCSidekickData.BatteryTypes.Add(dto);
                }
                else
                {
                    // An update copies the fields one by one onto the cached object. Id and any
                    // fields not listed here keep their cached values.
                    entityRecord.Type = dto.Type;
                    entityRecord.MinCharge = dto.MinCharge;
                    entityRecord.MaxCharge = dto.MaxCharge;
                    entityRecord.VoltageRating = dto.VoltageRating;
                    entityRecord.IsDirty = true;
                    entityRecord.UpdateTime = DateTime.Now;
                  
                }

                // Runs for both the add and update branches, and a failure here is wrapped just
                // like a lookup failure.
                this.SerializeRCSidekickData();
            }
            catch (Exception ex)
            {
                // Unlike the getters, Save rethrows, with the cause kept as InnerException, so
                // callers can tell a failed save from a successful one.
                throw new Exception("Save BatteryType record failed.", ex);
            }
        }
    }

    /// <summary>
    /// The data access layer for the BatteryBrand model.
    /// </summary>
    public class BatteryBrandRepository : RCSidekickRepository
    {
        /// <summary>
        /// Gets the battery brands.
        /// </summary>
        public List<BatteryBrandDto> GetBatteryBrands()
        {
            var result = new List<BatteryBrandDto>();

            try
            {
                // Follows the same null-means-unloaded rule and load order as GetBatteryTypes, but
                // sorts by Brand.
                if (RCSidekickData.BatteryBrands == null)
                {
                    using (var context = new RCSidekickContext())
                    {
                        var query =
                            from bb in context.BatteryBrands
                            orderby bb.Brand ascending
                            select bb;

                        foreach (var batteryBrand in query)
                        {
                            var mapper = new BatteryBrandMapper();
                            var batteryBrandDto = mapper.MapEntityToDto(batteryBrand);

                            result.Add(batteryBrandDto);
                        }

                        RCSidekickData.BatteryBrands = result;

                        this.SerializeRCSidekickData();
                    }
                }
                else
                {
                    // Returns a new sorted list; the cached list's own order is left as stored.
                    result = RCSidekickData.BatteryBrands.OrderBy(m => m.Brand).ToList();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return result;
        }

        /// <summary>
        /// Save a battery brand in the database.
        /// </summary>
        /// <param name="dto">The battery brand dto model.</param>
        public void Save(BatteryBrandDto dto)
        {
            
            try
            {
                // Requires GetBatteryBrands to have filled the list. The lookup and new-Id rules
                // match BatteryTypeRepository.Save.
                var entityRecord = RCSidekickData.BatteryBrands.Where(m => m.Id == dto.Id).SingleOrDefault();

                if (entityRecord == null)
                {
                    dto.Id = this.GetNextId(RCSidekickData.BatteryBrands.ToList<BaseDto>());
                    // add
                    dto.IsDirty = true;
                    dto.UpdateTime = DateTime.Now;
                    RCSidekickData.BatteryBrands.Add(dto);
                }
                else
                {
                    // Brand is the only data field this update copies.
                    entityRecord.Brand = dto.Brand;
                    entityRecord.IsDirty = true;
                    entityRecord.UpdateTime = DateTime.Now;
                    // This message is written only on update, not when a new brand is added.
                    Console.WriteLine("BatteryBrand record saved.");
                }

                this.SerializeRCSidekickData();
            }
            catch(Exception ex)
            {
                throw new Exception("Save BatteryBrand record failed.", ex);
            }

        }
    }

    /// <summary>
    /// The data access layer for the Cycle model.
    /// </summary>
    public class CycleRepository : RCSidekickRepository
    {
        #region Public Methods

        /// <summary>
        /// Gets the cycles.
        /// </summary>
        public List<CycleDto> GetCycles()
        {
            var result = new List<CycleDto>();

            try
            {
                if (RCSidekickData.Cycles == null)
                {
                    using (var context = new RCSidekickContext())
                    {
                        // Newest CycleDate first; the loading path and the cached path both return
                        // this order.
                        var query = context.Cycles.OrderByDescending(c => c.CycleDate);

                        foreach (var entity in query)
                        {
                            // map the core cycle data
                            var cycleDto = new CycleMapper().MapEntityToDto(entity);

                            // map the battery data
                            cycleDto.Battery = new BatteryMapper().MapEntityToDto(entity.Battery);

                            // map the cycle type data
                            cycleDto.CycleType = new CycleTypeMapper().MapEntityToDto(entity.CycleType);

                            // map the one to many foreign keys
                            cycleDto.BatteryId = cycleDto.Battery.Id;
                            // The Id fields come from the mapped Battery and CycleType, so they
                            // agree with those objects. The cached path relies on these Ids to
                            // rebuild the objects.
                            cycleDto.CycleTypeId = cycleDto.CycleType.Id;

                            result.Add(cycleDto);
                        }

                        RCSidekickData.Cycles = result;

                        this.SerializeRCSidekickData();
                    }
                }
                else
                {

                    // hydrate                
                    foreach (var cycle in RCSidekickData.Cycles)
                    {
                        // hydrate Battery
                        cycle.Battery = RCSidekickData.Batteries.Where(m => m.Id == cycle.BatteryId).SingleOrDefault();

                        // hydrate cycle type
                        cycle.CycleType = RCSidekickData.CycleTypes.Where(m => m.Id == cycle.CycleTypeId).SingleOrDefault();
                    }

                    // Before sorting, the loop above reassigns Battery and CycleType on every
                    // cached cycle from the Batteries and CycleTypes lists by Id, so a cycle with
                    // an unmatched Id gets null there. If either list is still null, Where throws,
                    // the catch logs it, and an empty list is returned.
                    result = RCSidekickData.Cycles.OrderByDescending(m => m.CycleDate).ToList();
                }
            }
            catch (Exception ex)
            {
                // Nothing is rethrown, so an empty result here looks the same as having no cycles.
                Console.WriteLine(ex);
            }

            return result;
        }

        /// <summary>
        /// Gets the cycles for the battery.
        /// </summary>
        /// <param name="batteryDto"></param>
        /// <returns></returns>
        public List<CycleDto> GetCyclesByBattery(BatteryDto batteryDto)
        {
            var result = new List<CycleDto>();

            try
            {
                if (RCSidekickData.Cycles == null)
                {
                    using (var context = new RCSidekickContext())
                    {
                        // The database filter uses batteryDto.Id, and every cycle in this result
                        // gets batteryDto itself as its Battery instead of a newly mapped one.
                        var query = context.Cycles.Where(c => c.BatteryId == batteryDto.Id)
                                                  .OrderByDescending(c => c.CycleDate);

                        foreach (var entity in query)
                        {
                            // map the core cycle data
                            var cycleDto = new CycleMapper().MapEntityToDto(entity);

                            // map the battery data
                            cycleDto.Battery = batteryDto;

                            // map the cycle type data
                            cycleDto.CycleType = new CycleTypeMapper().MapEntityToDto(entity.CycleType);

                            // map the one to many foreign keys
                            cycleDto.BatteryId = cycleDto.Battery.Id;
                            // Because Battery is batteryDto, BatteryId here always equals
                            // batteryDto.Id.
                            cycleDto.CycleTypeId = cycleDto.CycleType.Id;

                            result.Add(cycleDto);
                        }

                        // The cache takes every cycle, not only this battery's.
                        this.GetCycles();

                        // If GetCycles filled the cache, it has already called
                        // SerializeRCSidekickData; this call repeats it.
                        this.SerializeRCSidekickData();
                    }
                }
                else
                {

                    // hydrate                
                    foreach (var cycle in RCSidekickData.Cycles)
                    {
                        // hydrate Battery
                        cycle.Battery = RCSidekickData.Batteries.Where(m => m.Id == cycle.BatteryId).SingleOrDefault();

                        // hydrate cycle type
                        cycle.CycleType = RCSidekickData.CycleTypes.Where(m => m.Id == cycle.CycleTypeId).SingleOrDefault();
                    }

                    // Uses the same hydration and preconditions as GetCycles, then keeps only
                    // cycles whose BatteryId equals batteryDto.Id. The hydration loop still
                    // reassigns Battery and CycleType on every cached cycle, not only this
                    // battery's.
                    result = RCSidekickData.Cycles.Where(m => m.BatteryId == batteryDto.Id)
                                                  .OrderByDescending(m => m.CycleDate)
                                                  .ToList();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return result;
        }

        /// <summary>
        /// Save a cycle in the database.
        /// </summary>
        /// <param name="dto">The cycle dto model.</param>
        public void Save(CycleDto dto)
        {
            
            try
            {
                // Cycles are matched by Id only. An existing record takes every field from the
                // dto and is marked dirty.
                var entityRecord = RCSidekickData.Cycles.Where(m => m.Id == dto.Id).SingleOrDefault();

                if (entityRecord == null)
                {
                    // Uses the same new-record rule as the other repositories, and the Cycles
                    // cache must already be loaded.
                    dto.Id = this.GetNextId(RCSidekickData.Cycles.ToList<BaseDto>());
                    // add
                    dto.IsDirty = true;
                    dto.UpdateTime = DateTime.Now;
                    RCSidekickData.Cycles.Add(dto);
                }
                else
                {
                    // BatteryId and Battery, and likewise CycleTypeId and CycleType, are copied
                    // separately, so the dto should carry matching pairs. The next cached
                    // GetCycles call replaces Battery and CycleType using the Id fields.
                    entityRecord.BatteryId = dto.BatteryId;
                    entityRecord.CycleTypeId = dto.CycleTypeId;
                    entityRecord.Battery = dto.Battery;
                    entityRecord.CycleType = dto.CycleType;
                    entityRecord.CycleDate = dto.CycleDate;
                    entityRecord.ChargeRate = dto.ChargeRate;
                    entityRecord.RemainingVoltage = dto.RemainingVoltage;
                    entityRecord.Note = dto.Note;
                    entityRecord.IR1 = dto.IR1;
                    entityRecord.IR2 = dto.IR2;
                    entityRecord.IR3 = dto.IR3;
                    entityRecord.IR4 = dto.IR4;
                    entityRecord.IR5 = dto.IR5;
                    entityRecord.IR6 = dto.IR6;
                    entityRecord.IR7 = dto.IR7;
                    entityRecord.IR8 = dto.IR8;
                    entityRecord.IR9 = dto.IR9;
                    entityRecord.IR10 = dto.IR10;
                    entityRecord.IR11 = dto.IR11;
                    entityRecord.IR12 = dto.IR12;
                    entityRecord.IsParallel = dto.IsParallel;
                    entityRecord.IsDirty = true;
                    entityRecord.UpdateTime = DateTime.Now;
                }

                this.SerializeRCSidekickData();
            }
            catch(Exception ex)
            {
                throw new Exception("Save Cycle record failed.", ex);
            }

        }
        #endregion
    }

    /// <summary>
    /// The data access layer for the CycleType model.
    /// </summary>
    public class CycleTypeRepository : RCSidekickRepository
    {
        #region Public Methods

        /// <summary>
        /// Gets the cycle types.
        /// </summary>
        public List<CycleTypeDto> GetCycleTypes()
        {
            var result = new List<CycleTypeDto>();

            try
            {
                // Follows the same load-once rule as the other getters, sorted by Type.
                if (RCSidekickData.CycleTypes == null)
                {
                    using (var context = new RCSidekickContext())
                    {
                        var query =
                            from ct in context.CycleTypes
                            orderby ct.Type ascending
                            select ct;

                        foreach (var cycleType in query)
                        {
                            var mapper = new CycleTypeMapper();
                            var cycleTypeDto = mapper.MapEntityToDto(cycleType);

                            result.Add(cycleTypeDto);
                        }

                        RCSidekickData.CycleTypes = result;

                        this.SerializeRCSidekickData();
                    }
                }
                else
                {
                   result = RCSidekickData.CycleTypes.OrderBy(m => m.Type).ToList();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return result;
        }

        /// <summary>
        /// Gets a cycle type by Id.
        /// </summary>
        /// <param name="id">The Id of the cycle type.</param>
        public CycleTypeDto GetCycleTypeById(int id)
        {
            // This method has no try block. If CycleTypes is still null, the error from Where
            // reaches the caller directly. No match returns null, and duplicate Ids make
            // SingleOrDefault throw.
            return RCSidekickData.CycleTypes.Where(m => m.Id == id).SingleOrDefault();
        }

        /// <summary>
        /// Save a cycle type in the database.
        /// </summary>
        /// <param name="dto">The cycle type dto model.</param>
        public void Save(CycleTypeDto dto)
        {
            try
            {
                // Requires GetCycleTypes to have filled the list first.
                var entityRecord = RCSidekickData.CycleTypes.Where(m => m.Id == dto.Id).SingleOrDefault();

                if (entityRecord == null)
                {
                    dto.Id = this.GetNextId(RCSidekickData.CycleTypes.ToList<BaseDto>());
                    // add
                    dto.IsDirty = true;
                    dto.UpdateTime = DateTime.Now;
                    RCSidekickData.CycleTypes.Add(dto);
                }
                else
                {
                    // Type is the only data field this update copies onto the cached record.
                    entityRecord.Type = dto.Type;
                    entityRecord.IsDirty = true;
                    entityRecord.UpdateTime = DateTime.Now;
                }

                this.SerializeRCSidekickData();
            }
            catch (Exception ex)
            {
                throw new Exception("Save CycleType record failed.", ex);
            }
        }

        #endregion
    }
}
