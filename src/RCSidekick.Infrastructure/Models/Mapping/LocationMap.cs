/*
 * Maps the Location entity to the Location table, setting its key, required columns, string
 * lengths and coordinate precision to match the schema that the migration creates.
 */
using System.Data.Entity.ModelConfiguration;
using RCSidekick.Infrastructure.Models;

namespace RCSidekick.Infrastructure.Models.Mapping
{
    public class LocationMap : EntityTypeConfiguration<Location>
    {
        public LocationMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Properties
            this.Property(t => t.Name)
                .IsRequired()
                .HasMaxLength(50);

            // LookupText is not marked required, so it may be null, but it is capped at 100
            // characters.
            this.Property(t => t.LookupText)
                .HasMaxLength(100);

            // Precision 10 and scale 6 must match the migration's columns, or the model and the
            // database disagree.
            this.Property(t => t.Latitude)
                .HasPrecision(10, 6);

            this.Property(t => t.Longitude)
                .HasPrecision(10, 6);

            this.Property(t => t.IsDirty)
                .IsRequired();

            this.Property(t => t.UpdateTime)
                .IsRequired();

            // Table & Column Mappings
            this.ToTable("Location");
            // Each column name equals its property name.
            this.Property(t => t.Id).HasColumnName("Id");
            this.Property(t => t.Name).HasColumnName("Name");
            this.Property(t => t.LookupText).HasColumnName("LookupText");
            this.Property(t => t.Latitude).HasColumnName("Latitude");
            this.Property(t => t.Longitude).HasColumnName("Longitude");
            this.Property(t => t.IsDirty).HasColumnName("IsDirty");
            this.Property(t => t.UpdateTime).HasColumnName("UpdateTime");
        }
    }
}
