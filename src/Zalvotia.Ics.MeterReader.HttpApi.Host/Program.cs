/*
 * Registers services from the host module tree, then serves the mapped controllers.
 */
using Zalvotia.Ics.MeterReader;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddApplication<MeterReaderHttpApiHostModule>();
var app = builder.Build();
app.MapControllers();
app.Run();
