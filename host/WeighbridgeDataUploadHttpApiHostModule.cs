/*
 * Registers controllers and the SQLite-backed DbContext, then creates the database schema while
 * the application initializes, before Program starts serving.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Weighbridge
{
    /// <summary>
    /// Serves the app services as controllers and stores their data with EF Core on SQLite.
    /// </summary>
    [DependsOn(typeof(WeighbridgeDataUploadApplicationContractsModule))]
    public class WeighbridgeDataUploadHttpApiHostModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddControllers();
            // The connection string named Default is read each time a context is built, so a
            // setting supplied by the test host takes effect.
            context.Services.AddDbContext<WeighbridgeDbContext>((services, options) =>
                options.UseSqlite(services.GetRequiredService<IConfiguration>().GetConnectionString("Default")));
        }

        public override void OnApplicationInitialization(ApplicationInitializationContext context)
        {
            // The context is scoped, so a scope is created just to make the tables if the database
            // lacks them.
            using var scope = context.ServiceProvider.CreateScope();
            scope.ServiceProvider.GetRequiredService<WeighbridgeDbContext>().Database.EnsureCreated();
        }
    }
}
