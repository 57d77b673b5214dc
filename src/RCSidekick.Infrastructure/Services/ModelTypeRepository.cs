/*
 * Serves model types from the shared cache on RCSidekickRepository, filling it from the database
 * on first read and saving the whole cache after each change. GetModelTypes returns the list
 * sorted by Type. Save either adds a new record with a fresh id or overwrites the Type of the
 * cached one, and it needs GetModelTypes to have run so the cache list exists.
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
    public class ModelTypeRepository : RCSidekickRepository
    {
        public List<ModelTypeDto> GetModelTypes()
        {
            var modelTypeDtos = new List<ModelTypeDto>();
            try
            {
                // Null means the cache is not loaded yet; an empty cached list is returned as it
                // is.
                if (RCSidekickRepository.RCSidekickData.ModelTypes == null)
                {
                    using (var context = new RCSidekickContext())
                    {
                        var modelTypes = context.ModelTypes.OrderBy(mt => mt.Type);

                        foreach (ModelType modelType in modelTypes)
                        {
                            ModelTypeDto modelTypeDto = new ModelTypeMapper().MapEntityToDto(modelType);
                            modelTypeDtos.Add(modelTypeDto);
                        }
                        // The returned list and the cache share the same DTO objects.
                        RCSidekickRepository.RCSidekickData.ModelTypes = modelTypeDtos;
                        SerializeRCSidekickData();
                    }
                }
                else
                {
                    // Returns a sorted copy of the list that holds the cached objects themselves,
                    // so edits to them reach the cache.
                    modelTypeDtos = RCSidekickRepository.RCSidekickData.ModelTypes.OrderBy(m => m.Type).ToList();
                }
            }
            catch (Exception ex)
            {
                // Failures are only printed, and an empty or partly built list comes back; a
                // partial database read leaves the cache null.
                Console.WriteLine(ex);
            }
            return modelTypeDtos;
        }

        public void Save(ModelTypeDto dto)
        {
            try
            {
                // SingleOrDefault throws if two cached records share an id; that exception is
                // rethrown below and the save is skipped.
                ModelTypeDto existingDto = RCSidekickRepository.RCSidekickData.ModelTypes.Where(m => m.Id == dto.Id).SingleOrDefault();
                if (existingDto == null)
                {
                    // Any Id the caller set is replaced when no cached record has it, and the
                    // caller's object becomes the cached record.
                    dto.Id = GetNextId(RCSidekickRepository.RCSidekickData.ModelTypes.ToList<BaseDto>());
                    dto.IsDirty = true;
                    dto.UpdateTime = DateTime.Now;
                    RCSidekickRepository.RCSidekickData.ModelTypes.Add(dto);
                }
                else
                {
                    // Only Type is copied, and the cached instance is kept, so earlier references
                    // see the change.
                    existingDto.Type = dto.Type;
                    existingDto.IsDirty = true;
                    existingDto.UpdateTime = DateTime.Now;
                }

                SerializeRCSidekickData();
            }
            catch (Exception ex)
            {
                // Wraps the failure and keeps the original as the inner exception.
                throw new Exception("Save ModelType record failed.", ex);
            }
        }
    }
}
