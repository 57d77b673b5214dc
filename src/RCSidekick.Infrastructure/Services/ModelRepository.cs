/*
 * Serves model records from the shared RCSidekickData cache, filling it from the RCSidekickContext
 * database on first read. GetModels and GetModelsByType load from the database only while
 * RCSidekickData.Models is null. After that they read the cache and re-link each model's ModelType
 * from RCSidekickData.ModelTypes by ModelTypeId. Save and GetMaxId read RCSidekickData.Models
 * directly, so the cache must be non-null when they are called; Save edits or appends to it and
 * then calls SerializeRCSidekickData.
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
    public class ModelRepository : RCSidekickRepository
    {
        /// <summary>
        /// Read failures are printed and swallowed, so the caller gets whatever was built before
        /// the exception: possibly empty, never null.
        /// </summary>
        public List<ModelDto> GetModels()
        {
            List<ModelDto> list = new List<ModelDto>();

            try
            {
                if (RCSidekickData.Models == null)
                {
                    using (var db = new RCSidekickContext())
                    {
                        // Sorted by ModelTypeId, then Id. For example, models (type 2, id 1),
                        // (type 1, id 5) and (type 1, id 3) come out as ids 3, 5, 1.
                        foreach (Model m in db.Models.OrderBy(m => m.ModelTypeId).ThenBy(m => m.Id))
                        {
                            ModelDto dto = new ModelMapper().MapEntityToDto(m);
                            dto.ModelType = new ModelTypeMapper().MapEntityToDto(m.ModelType);
                            // ModelTypeId is copied from the mapped type so the cached DTO carries
                            // the key that the cache branch below uses to re-link ModelType.
                            dto.ModelTypeId = dto.ModelType.Id;
                            list.Add(dto);
                        }

                        // Once this is set, later calls take the cache branch, and the same DTO
                        // instances are both returned and cached, so a caller's changes to them
                        // reach the cache.
                        RCSidekickData.Models = list;
                        SerializeRCSidekickData();
                    }
                }
                else
                {
                    foreach (ModelDto model in RCSidekickData.Models)
                    {
                        // SingleOrDefault leaves ModelType null when no type has that Id and
                        // throws if two do. A null ModelTypes list also throws, and the catch then
                        // returns an empty list.
                        model.ModelType = RCSidekickData.ModelTypes.Where(m => m.Id == model.ModelTypeId).SingleOrDefault();
                    }

                    // ToList builds a new list, but it holds the cached DTOs themselves.
                    list = RCSidekickData.Models.OrderBy(m => m.ModelTypeId).ThenBy(m => m.Id).ToList();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return list;
        }

        public List<ModelDto> GetModelsByType(ModelTypeDto modelTypeDto)
        {
            List<ModelDto> list = new List<ModelDto>();

            try
            {
                if (RCSidekickData.Models == null)
                {
                    using (var db = new RCSidekickContext())
                    {
                        // Only one type's models are loaded here; the Models cache is filled with
                        // every model.
                        foreach (Model m in db.Models.Where(m => m.ModelTypeId == modelTypeDto.Id).OrderBy(m => m.Name))
                        {
                            ModelDto dto = new ModelMapper().MapEntityToDto(m);
                            dto.ModelType = new ModelTypeMapper().MapEntityToDto(m.ModelType);
                            dto.ModelTypeId = dto.ModelType.Id;
                            list.Add(dto);
                        }

                        // With the cache still null, GetModels loads every model into it, while
                        // this call returns only the filtered list built above.
                        GetModels();
                        SerializeRCSidekickData();
                    }
                }
                else
                {
                    foreach (ModelDto model in RCSidekickData.Models)
                    {
                        model.ModelType = RCSidekickData.ModelTypes.Where(m => m.Id == model.ModelTypeId).SingleOrDefault();
                    }

                    // Cached results are sorted by ModelName.
                    list = RCSidekickData.Models.Where(m => m.ModelTypeId == modelTypeDto.Id).OrderBy(m => m.ModelName).ToList();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return list;
        }

        public int GetMaxId()
        {
            // ToList<BaseDto> copies the cached models into a list of the base type that the
            // inherited GetMaxId takes.
            return GetMaxId(RCSidekickData.Models.ToList<BaseDto>());
        }

        public void Save(ModelDto dto)
        {
            try
            {
                // Matches by Id. An Id not in the cache takes the insert branch, and duplicate Ids
                // make SingleOrDefault throw.
                ModelDto modelDto = RCSidekickData.Models.Where(m => m.Id == dto.Id).SingleOrDefault();

                if (modelDto == null)
                {
                    // Any Id the caller set is replaced with one from GetNextId over the cached
                    // models.
                    dto.Id = GetNextId(RCSidekickData.Models.ToList<BaseDto>());
                    dto.IsDirty = true;
                    dto.UpdateTime = DateTime.Now;
                    RCSidekickData.Models.Add(dto);
                }
                else
                {
                    // Fields are copied onto the cached instance instead of replacing it, so lists
                    // already handed out by the reads see the new values; the cached Id is kept.
                    modelDto.ModelTypeId = dto.ModelTypeId;
                    modelDto.ModelType = dto.ModelType;
                    modelDto.ModelLabel = dto.ModelLabel;
                    modelDto.ModelName = dto.ModelName;
                    modelDto.PurchasePrice = dto.PurchasePrice;
                    modelDto.PurchaseDate = dto.PurchaseDate;
                    modelDto.Length = dto.Length;
                    modelDto.Width = dto.Width;
                    modelDto.Height = dto.Height;
                    modelDto.Weight = dto.Weight;
                    modelDto.PreviousUses = dto.PreviousUses;
                    modelDto.IsInUse = dto.IsInUse;
                    modelDto.IsDirty = true;
                    modelDto.UpdateTime = DateTime.Now;
                }

                SerializeRCSidekickData();
            }
            catch (Exception ex)
            {
                // Unlike the reads, Save rethrows, wrapping any failure, including a null cache or
                // one from SerializeRCSidekickData.
                throw new Exception("Save Model record failed.", ex);
            }
        }
    }
}
