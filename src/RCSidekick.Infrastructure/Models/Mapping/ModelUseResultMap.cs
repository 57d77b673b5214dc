/*
 * Maps the ModelUseResult entity to the ModelUseResult table, with Id as its key and with required
 * Description, RGBColor, IsDirty and UpdateTime columns.
 */
using System.Data.Entity.ModelConfiguration;
using RCSidekick.Infrastructure.Models;

namespace RCSidekick.Infrastructure.Models.Mapping
{
    public class ModelUseResultMap : EntityTypeConfiguration<ModelUseResult>
    {
        public ModelUseResultMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Properties
            this.Property(t => t.Description)
                .IsRequired()
                .HasMaxLength(50);

            // RGBColor is limited to six characters, the same length the migration gives the
            // column.
            this.Property(t => t.RGBColor)
                .IsRequired()
                .HasMaxLength(6);

            this.Property(t => t.IsDirty)
                .IsRequired();

            this.Property(t => t.UpdateTime)
                .IsRequired();

            // Table & Column Mappings
            this.ToTable("ModelUseResult");
            // Explicit column names keep the table layout fixed even if a property is renamed.
            this.Property(t => t.Id).HasColumnName("Id");
            this.Property(t => t.Description).HasColumnName("Description");
            this.Property(t => t.RGBColor).HasColumnName("RGBColor");
            this.Property(t => t.IsDirty).HasColumnName("IsDirty");
            this.Property(t => t.UpdateTime).HasColumnName("UpdateTime");
        }
    }
}
