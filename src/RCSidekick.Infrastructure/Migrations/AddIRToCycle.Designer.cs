namespace RCSidekick.Infrastructure.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.0.2-21211")]
    public sealed partial class AddIRToCycle : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddIRToCycle));
        
        string IMigrationMetadata.Id
        {
            get { return "201402222012041_AddIRToCycle"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
