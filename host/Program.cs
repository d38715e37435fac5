/*
 * Builds the host, registers and initializes the ABP module tree, then maps controllers and serves
 * requests.
 */
using Volo.Abp;
using Zalvotia.Ics.Weighbridge;

var builder = WebApplication.CreateBuilder(args);
var abp = await builder.Services.AddApplicationAsync<WeighbridgeDataUploadHttpApiHostModule>();
var app = builder.Build();
await abp.InitializeAsync(app.Services);
app.MapControllers();
await app.RunAsync();
