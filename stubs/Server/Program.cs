// Stands in for the restaurant's ordering server: starts the stand-in (OrderingServer) on 127.0.0.1.
// Port: --port N, else the environment variable TALTENOR_SERVER_PORT, else 5080.
using TalteNor.Server;

await OrderingServer.Build(args).RunAsync();
