/*
 * Maps the Setting entity to the Setting table, keyed by its string Key, so settings are looked up
 * by name rather than by a generated number.
 */
using System.Data.Entity.ModelConfiguration;
using RCSidekick.Infrastructure.Models;

namespace RCSidekick.Infrastructure.Models.Mapping
{
    public class SettingMap : EntityTypeConfiguration<Setting>
    {
        public SettingMap()
        {
            // Primary Key
            this.HasKey(t => t.Key);

            // Properties
            this.Property(t => t.Value)
                .IsRequired()
                .HasMaxLength(50);

            // Table & Column Mappings
            this.ToTable("Setting");
            this.Property(t => t.Key).HasColumnName("Key");
            this.Property(t => t.Value).HasColumnName("Value");
            // IsDirty and UpdateTime get only column names here, with no extra constraints.
            this.Property(t => t.IsDirty).HasColumnName("IsDirty");
            this.Property(t => t.UpdateTime).HasColumnName("UpdateTime");
        }
    }
}
