// Stand-ins for the outside HTTP services the library calls, on 127.0.0.1.
//   Services <port> <tse-port>
// Every service but the TSE connector listens on <port> under its own path prefix; the TSE
// connector, whose paths start at "/", listens on <tse-port>.
using Stubs;

string port = args.Length > 0 ? args[0] : "18080";
string tsePort = args.Length > 1 ? args[1] : "18081";

var builder = WebApplication.CreateSlimBuilder();
builder.Logging.ClearProviders();
builder.WebHost.UseUrls($"http://127.0.0.1:{port}", $"http://127.0.0.1:{tsePort}");
var app = builder.Build();

Tse.Map(app, $"*:{tsePort}");
Evatr.Map(app, "/evatr");
IDprove.Map(app, "/idprove");
Shopware.Map(app, "/shopware");
Egis.Map(app, "/egis");
OpenAI.Map(app, "/openai");
ITscope.Map(app, "/itscope/2.0", "/icecat/xml");

app.Run();
