using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DINO_AddIn.Tests
{
  /// <summary>
  /// Starts the replacement web service on a free local port for the tests, and points the proxy
  /// setting at it, so that the add-in's built-in URL reaches it too.
  /// </summary>
  public class ServiceFixture : IDisposable
  {
    public readonly string Url;
    private Process service;

    public ServiceFixture()
    {
      TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
      probe.Start();
      int port = ((IPEndPoint)probe.LocalEndpoint).Port;
      probe.Stop();
      string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GeoModelService.exe");
      service = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port) { UseShellExecute = false, RedirectStandardOutput = true });
      service.StandardOutput.ReadLine();
      Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
      Url = "http://127.0.0.1:" + port + "/geo3dmodelwebservices-1/Geo3DModelService";
    }

    public void Dispose()
    {
      service.Kill();
    }
  }

  [CollectionDefinition("Service")]
  public class ServiceCollection : ICollectionFixture<ServiceFixture>
  {
  }
}
