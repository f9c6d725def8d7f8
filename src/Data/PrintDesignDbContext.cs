/*
 * Maps the print design entities and the additional copy print settings onto existing SQL Server
 * tables using Entity Framework 6 code-first configuration. The static constructor switches off
 * database initialization. As a result, the model is read against tables that must already exist,
 * and no schema is created or changed.
 */
using static Valvovo.Net.App;
using Valvovo.PosSmartDevice.Model;
using Valvovo.PosSmartDevice.Model.AdditionalCopyPS;
using System.Data.Entity;
using System.Reflection;

namespace Valvovo.PosSmartDevice.Data
{ 
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class PrintDesignDbContext : DbContext
    {
        public DbSet<PrintDesign> Layouts { get; set; }
        public DbSet<PrintSectionItem> Items { get; set; }
        public DbSet<PrintSection> Sections { get; set; }
        public DbSet<AdditionalCopyPrintSetting> AdditionalCopyPS { get; set; }
        public DbSet<AdditionalCopyPrintSettingDetail> AdditionalCopyPSLines { get; set; }
        public DbSet<StationAdditionalCopyPrintSetting> StationAdditionalCopyPS { get; set; }

        static PrintDesignDbContext()
        {
            Database.SetInitializer<PrintDesignDbContext>(null);
        }

        /// <summary>
        /// Uses the connection string exposed by the FileInfo member of the statically imported App
        /// class; the other constructor lets callers target a different database.
        /// </summary>
        public PrintDesignDbContext() : base(FileInfo.ConnectionString)
        {
        }

        public PrintDesignDbContext(string connectionString) : base(connectionString)
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            base.OnModelCreating(modelBuilder);

            // The primary key stays the entity's Id by convention, and only its column name is
            // remapped to GUID.
            modelBuilder.Entity<PrintDesign>()
                .ToTable("POSSDPrintDesign000")
                .Property(l => l.Id).HasColumnName("GUID");
             
            // Each section row is identified by its own Id; DesignId links it to its design.
            modelBuilder.Entity<PrintSection>()
                .ToTable("POSSDPrintDesignSection000")
                .HasKey(s => s.Id)
                .Property(s => s.Id).HasColumnName("GUID");

            modelBuilder.Entity<PrintSectionItem>()
                .ToTable("POSSDPrintDesignSectionItem000")
                .HasKey(i => i.Id)
                .Property(i => i.Id)
                .HasColumnName("GUID");

            modelBuilder.Entity<AdditionalCopyPrintSetting>()
              .ToTable("POSSDAdditionalCopyPrintSettingHeader000")
              .HasKey(psHeader => psHeader.GUID);

            // Each station link must reference exactly one header; AdditionalCopyPrintSettingGUID
            // is the foreign key, and the header exposes its links as
            // StationAdditionalCopyPrintSettings.
            modelBuilder.Entity<StationAdditionalCopyPrintSetting>()
                .ToTable("POSSDRelatedAdditionalCopyPrintSetting000")
                .HasKey(sps => sps.GUID)
                .HasRequired(sps => sps.AdditionalCopyPS)
                .WithMany(ps => ps.StationAdditionalCopyPrintSettings)
                .HasForeignKey(sps => sps.AdditionalCopyPrintSettingGUID);

            // Detail rows likewise require a header and are reached through the header's
            // PrintSettingMatGroups collection.
            modelBuilder.Entity<AdditionalCopyPrintSettingDetail>()
                .ToTable("POSSDAdditionalCopyPrintSettingDetail000")
                .HasKey(psDetail => psDetail.GUID)
                .HasRequired(psDetail => psDetail.AdditionalCopyPS)
                .WithMany(ps => ps.PrintSettingMatGroups)
                .HasForeignKey(psDetail => psDetail.AdditionalCopyPrintSettingGUID);

             
            // Group rows map to the gr000 table without a DbSet of their own and are keyed by
            // GUID.
            modelBuilder.Entity<AdditionalCopyPrintSettingMatGroup>()
              .ToTable("gr000")
              .HasKey(g => g.GUID);
        }
    }
}
