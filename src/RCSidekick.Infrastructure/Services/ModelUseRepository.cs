/*
 * Serves model-use records from the shared RCSidekickData cache. While RCSidekickData.ModelUses is
 * null, it loads them from RCSidekickContext along with their Model, ModelType and Battery. Both
 * reads order uses newest first by DateOfUse. GetUsageByModel fills the cache through GetUsage on
 * first load, and later re-links each cached use's Battery and Model from RCSidekickData.Batteries
 * and RCSidekickData.Models by id; GetUsage returns cached uses as they stand. Save updates or
 * appends in the cache and then calls SerializeRCSidekickData.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Newtonsoft.Json;
using RCSidekick.Core.Dto;
using RCSidekick.Infrastructure.Mappers;
using RCSidekick.Infrastructure.Models;

namespace RCSidekick.Infrastructure.Services
{
    public class ModelUseRepository : RCSidekickRepository
    {
        /// <summary>
        /// Errors are printed and swallowed, so the result is never null but may hold only the uses
        /// built before the failure.
        /// </summary>
        public List<ModelUseDto> GetUsage()
        {
            List<ModelUseDto> list = new List<ModelUseDto>();

            try
            {
                if (RCSidekickData.ModelUses == null)
                {
                    using (var db = new RCSidekickContext())
                    {
                        foreach (ModelUse m in db.ModelUses.OrderByDescending(mu => mu.DateOfUse))
                        {
                            ModelUseDto dto = new ModelUseMapper().MapEntityToDto(m);
                            dto.Model = new ModelMapper().MapEntityToDto(m.Model);
                            // A use whose Model is null throws here, and one whose Battery is null
                            // throws on the lines below; the catch prints it and the cache stays
                            // null.
                            dto.Model.ModelType = new ModelTypeMapper().MapEntityToDto(m.Model.ModelType);
                            dto.Battery = new BatteryMapper().MapEntityToDto(m.Battery);
                            // BatteryTypeId and BatteryBrandId are set after mapping, from the Ids
                            // of the Battery's navigation entities.
                            dto.Battery.BatteryTypeId = m.Battery.BatteryType.Id;
                            dto.Battery.BatteryBrandId = m.Battery.BatteryBrand.Id;
                            list.Add(dto);
                        }

                        // The cached DTOs are the same instances returned to the caller, so a
                        // caller's edits reach the cache.
                        RCSidekickData.ModelUses = list;
                        SerializeRCSidekickData();
                    }
                }
                else
                {
                    // Unlike GetUsageByModel, this branch does not re-link Model or Battery.
                    list = RCSidekickData.ModelUses.OrderByDescending(m => m.DateOfUse).ToList();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return list;
        }

        public List<ModelUseDto> GetUsageByModel(ModelDto modelDto)
        {
            List<ModelUseDto> list = new List<ModelUseDto>();

            try
            {
                if (RCSidekickData.ModelUses == null)
                {
                    using (var db = new RCSidekickContext())
                    {
                        // Only this model's uses are loaded here; the cache is filled with every
                        // use.
                        foreach (ModelUse modelUse in db.ModelUses.Where(mu => mu.ModelId == modelDto.Id).OrderByDescending(mu => mu.DateOfUse))
                        {
                            ModelUseDto dto = new ModelUseMapper().MapEntityToDto(modelUse);
                            dto.Model = new ModelMapper().MapEntityToDto(modelUse.Model);
                            dto.Model.ModelType = new ModelTypeMapper().MapEntityToDto(modelUse.Model.ModelType);
                            dto.Battery = new BatteryMapper().MapEntityToDto(modelUse.Battery);
                            dto.Battery.BatteryTypeId = modelUse.Battery.BatteryType.Id;
                            dto.Battery.BatteryBrandId = modelUse.Battery.BatteryBrand.Id;
                            list.Add(dto);
                        }

                        // With the cache still null, GetUsage loads every use into it, while this
                        // call still returns only the list filtered above.
                        GetUsage();
                        SerializeRCSidekickData();
                    }
                }
                else
                {
                    foreach (ModelUseDto modelUse in RCSidekickData.ModelUses)
                    {
                        // SingleOrDefault gives null when no battery or model has the id and
                        // throws on duplicates. A null Batteries or Models list also throws, and
                        // the catch returns an empty list.
                        modelUse.Battery = RCSidekickData.Batteries.Where(m => m.Id == modelUse.BatteryId).SingleOrDefault();
                        modelUse.Model = RCSidekickData.Models.Where(m => m.Id == modelUse.ModelId).SingleOrDefault();
                    }

                    // For example, this model's uses with DateOfUse t1 < t2 < t3 come back as t3,
                    // t2, t1.
                    list = RCSidekickData.ModelUses.Where(m => m.ModelId == modelDto.Id).OrderByDescending(m => m.DateOfUse).ToList();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return list;
        }

        public void Save(ModelUseDto dto)
        {
            try
            {
                // Id decides insert or update: an Id absent from the cache inserts, and duplicate
                // Ids make SingleOrDefault throw.
                ModelUseDto modelUseDto = RCSidekickData.ModelUses.Where(m => m.Id == dto.Id).SingleOrDefault();

                if (modelUseDto == null)
                {
                    // The caller's Id is overwritten by GetNextId over the cached uses, while
                    // Model and Battery on dto are stored as passed.
                    dto.Id = GetNextId(RCSidekickData.ModelUses.ToList<BaseDto>());
                    dto.IsDirty = true;
                    dto.UpdateTime = DateTime.Now;
                    RCSidekickData.ModelUses.Add(dto);
                }
                else
                {
                    // Only ids and scalar fields are copied. The cached instance's Model and
                    // Battery references stay as they were until GetUsageByModel re-links them
                    // from the new ModelId and BatteryId.
                    modelUseDto.ModelId = dto.ModelId;
                    modelUseDto.BatteryId = dto.BatteryId;
                    modelUseDto.DateOfUse = dto.DateOfUse;
                    modelUseDto.DurationOfUse = dto.DurationOfUse;
                    modelUseDto.PhotoUrl = dto.PhotoUrl;
                    modelUseDto.VideoUrl = dto.VideoUrl;
                    modelUseDto.Note = dto.Note;
                    modelUseDto.IsDirty = true;
                    modelUseDto.UpdateTime = DateTime.Now;
                    // Only the update branch prints this message.
                    Console.WriteLine("ModelUse record saved.");
                }

                SerializeRCSidekickData();
            }
            catch (Exception ex)
            {
                // Any failure, including a null ModelUses cache or one from
                // SerializeRCSidekickData, is wrapped and rethrown.
                throw new Exception("Save ModelUse record failed.", ex);
            }
        }
    }
}
