/*
 * Lists damage assessments by creating a DamageAssessmentRepository and returning its list
 * unchanged; the constructor is empty and nothing is cached.
 */
using System.Collections.Generic;
using RCSidekick.Dto;
using RCSidekick.Infrastructure.Services;

namespace RCSidekick.Application.Query
{
    public class DamageAssessmentQueryService
    {
        public DamageAssessmentQueryService()
        {
        }

        public List<DamageAssessmentDto> GetDamageAssessments()
        {
            List<DamageAssessmentDto> dto = new DamageAssessmentRepository().GetDamageAssessments();
            return dto;
        }
    }
}
