namespace RCSidekick.Infrastructure.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.0.2-21211")]
    public sealed partial class ModelLoggingFunctionality : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(ModelLoggingFunctionality));
        
        string IMigrationMetadata.Id
        {
            get { return "201403020156460_ModelLoggingFunctionality"; }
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
