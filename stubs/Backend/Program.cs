// Stands in for the organisation's server and the company lookup: `dotnet run --project stubs/Backend -- <port> [data file]`
// listens on 127.0.0.1:<port> with the data of backend-data.json.
using BelviNix.Backend;

var port = args.Length > 0 ? int.Parse(args[0]) : 5080;
var dataFile = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "backend-data.json");
BackendServer.Build(port, dataFile).Run();
