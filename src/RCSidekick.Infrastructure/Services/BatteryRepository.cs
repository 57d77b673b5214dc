/*
 * Serves battery records from a shared in-memory cache held on RCSidekickRepository, filling it
 * from the database on first use and writing it back with SerializeRCSidekickData. When
 * RCSidekickData.Batteries is null, the read methods load the cache. Otherwise they rebuild each
 * battery's type, brand and model-use links from the other cached lists by id, then return a
 * sorted copy of the list. Save and GetMaxId work on the cached list only, so a read method must
 * run first to fill it. Read errors are printed and return whatever list was built so far; save
 * errors are wrapped and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RCSidekick.Core.Dto;
using RCSidekick.Core.IRepositories;
using RCSidekick.Core.Util;
using RCSidekick.Infrastructure.Mappers;
using RCSidekick.Infrastructure.Models;

namespace RCSidekick.Infrastructure.Services
{
    /// <summary>
    /// Inherits the shared cache, serialization and id helpers from RCSidekickRepository and holds
    /// no state of its own.
    /// </summary>
    public class BatteryRepository : RCSidekickRepository
    {
        /// <summary>
        /// Returns all batteries ordered by Id, loading them from the database into the cache when
        /// the cache is not yet filled.
        /// </summary>
        public List<BatteryDto> GetBatteries()
        {
            var batteryDtos = new List<BatteryDto>();
            try
            {
                // A null list, not an empty one, marks the cache as not loaded; an empty list
                // takes the cached branch and returns no batteries.
                if (RCSidekickRepository.RCSidekickData.Batteries == null)
                {
                    using (var context = new RCSidekickContext())
                    {
                        var batteries = context.Batteries.OrderBy(b => b.Id);

                        foreach (Battery battery in batteries)
                        {
                            BatteryDto batteryDto = new BatteryMapper().MapEntityToDto(battery);
                            batteryDto.BatteryType = new BatteryTypeMapper().MapEntityToDto(battery.BatteryType);
                            batteryDto.BatteryBrand = new BatteryBrandMapper().MapEntityToDto(battery.BatteryBrand);
                            // Capacity is preset to the entity's model-use count; the loop below
                            // copies each use as a DTO.
                            batteryDto.ModelUses = new List<ModelUseDto>(battery.ModelUses.Count);
                            // The foreign-key ids are taken from the mapped type and brand, so the
                            // cached branch can later relink them by id.
                            batteryDto.BatteryTypeId = batteryDto.BatteryType.Id;
                            batteryDto.BatteryBrandId = batteryDto.BatteryBrand.Id;
                            foreach (ModelUse modelUse in battery.ModelUses)
                            {
                                batteryDto.ModelUses.Add(new ModelUseMapper().MapEntityToDto(modelUse));
                            }
                            batteryDtos.Add(batteryDto);
                        }
                        // The cache receives the same list that is returned, so callers and the
                        // cache share the DTO objects. If an exception occurs before this line,
                        // the cache stays null and the next call reads the database again.
                        RCSidekickRepository.RCSidekickData.Batteries = batteryDtos;
                        SerializeRCSidekickData();
                    }
                }
                else
                {
                    foreach (var battery in RCSidekickRepository.RCSidekickData.Batteries)
                    {
                        // SingleOrDefault gives null when no cached type matches and throws on
                        // duplicate ids; a throw lands in the catch below, and the method then
                        // returns an empty list.
                        battery.BatteryType = RCSidekickRepository.RCSidekickData.BatteryTypes.Where(m => m.Id == battery.BatteryTypeId).SingleOrDefault();
                        battery.BatteryBrand = RCSidekickRepository.RCSidekickData.BatteryBrands.Where(m => m.Id == battery.BatteryBrandId).SingleOrDefault();
                        battery.ModelUses = RCSidekickRepository.RCSidekickData.ModelUses.Where(m => m.BatteryId == battery.Id).ToList<ModelUseDto>();
                    }
                    // OrderBy builds a new list, but its items are the cached objects just
                    // relinked, so changing one changes the cache.
                    batteryDtos = RCSidekickRepository.RCSidekickData.Batteries.OrderBy(m => m.Id).ToList();
                }
            }
            catch (Exception ex)
            {
                // Errors are only printed, so the caller cannot tell a failure from having no
                // batteries.
                Console.WriteLine(ex);
            }
            return batteryDtos;
        }

        /// <summary>
        /// Returns batteries of the given type sorted by capacity, then packs in parallel,
        /// continuous discharge rate, burst discharge rate and label.
        /// </summary>
        public List<BatteryDto> GetBatteriesByType(BatteryTypeDto batteryTypeDto)
        {
            var batteryDtos = new List<BatteryDto>();
            try
            {
                if (RCSidekickRepository.RCSidekickData.Batteries == null)
                {
                    using (var context = new RCSidekickContext())
                    {
                        // This first load keeps only batteries of the requested type; the shared
                        // cache is filled with every battery.
                        var batteries = context.Batteries.Where(b=>b.BatteryTypeId == batteryTypeDto.Id).OrderBy(b => b.Capacity).
                            ThenBy(b => b.PacksInParallel).ThenBy(b => b.MaxContinuousDischargeRate).
                            ThenBy(b => b.MaxBurstDischargeRate).ThenBy(b => b.Label);

                        foreach (Battery battery in batteries)
                        {
                            BatteryDto batteryDto = new BatteryMapper().MapEntityToDto(battery);
                            batteryDto.BatteryType = new BatteryTypeMapper().MapEntityToDto(battery.BatteryType);
                            batteryDto.BatteryBrand = new BatteryBrandMapper().MapEntityToDto(battery.BatteryBrand);
                            // Model uses are not filled on this path; they are set only in the
                            // cached branch.
                            batteryDto.BatteryTypeId = batteryDto.BatteryType.Id;
                            batteryDto.BatteryBrandId = batteryDto.BatteryBrand.Id;
                            batteryDtos.Add(batteryDto);
                        }
                        // Fills the cache with all batteries after the filtered read. The returned
                        // list holds different DTO objects from those cached, so edits to them do
                        // not reach the cache.
                        GetBatteries();
                        // GetBatteries has already serialized the cache, so this writes it a
                        // second time.
                        SerializeRCSidekickData();
                    }
                }
                else
                {
                    // Every cached battery is relinked, not only those of the requested type.
                    foreach (var battery in RCSidekickRepository.RCSidekickData.Batteries)
                    {
                        battery.BatteryType = RCSidekickRepository.RCSidekickData.BatteryTypes.Where(m => m.Id == battery.BatteryTypeId).SingleOrDefault();
                        battery.BatteryBrand = RCSidekickRepository.RCSidekickData.BatteryBrands.Where(m => m.Id == battery.BatteryBrandId).SingleOrDefault();
                        battery.ModelUses = RCSidekickRepository.RCSidekickData.ModelUses.Where(m => m.BatteryId == battery.Id).ToList<ModelUseDto>();
                    }
                    // The filter uses BatteryTypeId, so a battery whose type link came back null
                    // still matches by its id.
                    batteryDtos = RCSidekickRepository.RCSidekickData.Batteries.Where(m => m.BatteryTypeId == batteryTypeDto.Id).OrderBy(m => m.Capacity).ThenBy(m => m.PacksInParallel).ThenBy(m => m.MaxContinuousDischargeRate).
                        ThenBy(m => m.MaxBurstDischargeRate).ThenBy(m => m.Label).ToList();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            return batteryDtos;
        }

        public int GetMaxId()
        {
            // Delegates to the base helper over the cached list; with a null cache, ToList throws,
            // and nothing here catches it.
            return GetMaxId(RCSidekickRepository.RCSidekickData.Batteries.ToList<BaseDto>());
        }

        /// <summary>
        /// Adds the battery when its Id is not in the cache and otherwise overwrites the cached
        /// record's fields; both paths mark the record dirty and stamp the time.
        /// </summary>
        public void Save(BatteryDto dto)
        {
            try
            {
                BatteryDto existingDto = RCSidekickRepository.RCSidekickData.Batteries.Where(m => m.Id == dto.Id).SingleOrDefault();
                if (existingDto == null)
                {
                    // The caller's Id is replaced, so an Id absent from the cache is never kept.
                    dto.Id = GetNextId(RCSidekickRepository.RCSidekickData.Batteries.ToList<BaseDto>());
                    dto.IsDirty = true;
                    dto.UpdateTime = DateTime.Now;
                    // The caller's object itself becomes the cached record.
                    RCSidekickRepository.RCSidekickData.Batteries.Add(dto);
                }
                else
                {
                    // Fields are copied onto the cached instance instead of replacing it, so
                    // references already handed out by the read methods see the change; ModelUses
                    // is not copied.
                    existingDto.BatteryTypeId = dto.BatteryTypeId;
                    existingDto.BatteryBrandId = dto.BatteryBrandId;
                    existingDto.BatteryType = dto.BatteryType;
                    existingDto.BatteryBrand = dto.BatteryBrand;
                    existingDto.Label = dto.Label;
                    existingDto.Capacity = dto.Capacity;
                    existingDto.CellsInSeries = dto.CellsInSeries;
                    existingDto.PacksInParallel = dto.PacksInParallel;
                    existingDto.MaxContinuousDischargeRate = dto.MaxContinuousDischargeRate;
                    existingDto.MaxBurstDischargeRate = dto.MaxBurstDischargeRate;
                    existingDto.MaxChargeRate = dto.MaxChargeRate;
                    existingDto.Length = dto.Length;
                    existingDto.Width = dto.Width;
                    existingDto.Height = dto.Height;
                    existingDto.Weight = dto.Weight;
                    existingDto.PurchasePrice = dto.PurchasePrice;
                    existingDto.PurchaseDate = dto.PurchaseDate;
                    existingDto.StartingNumberOfCharges = dto.StartingNumberOfCharges;
                    existingDto.IsInUse = Convert.ToBoolean(dto.IsInUse);
                    existingDto.IsDirty = true;
                    existingDto.UpdateTime = DateTime.Now;
                }

                // The whole cache is saved after each change, and a failure reaches the caller.
                SerializeRCSidekickData();
            }
            catch (Exception ex)
            {
                // The original exception is kept as the inner exception.
                throw new Exception("Save Battery record failed.", ex);
            }
        }
    }
}
