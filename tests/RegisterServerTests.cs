/*
 * Runs a stub SOAP registration server as a child `dotnet` process on a loopback port, shared by
 * every test in the class through `IClassFixture`. The fixture constructor blocks until the
 * server's WSDL answers, and `Dispose` kills the process afterwards. The tests point both the
 * generated `Service1` proxy and the reflective `WebService.InvokeWebService` helper at `Url`, and
 * expect the stub to answer "refused".
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

/// <summary>
/// 从构建输出启动注册服务器的替身，用一个空闲的本机端口；测试完了停止
/// </summary>
public class RegisterServerFixture : IDisposable
{
	public readonly string Url;
	readonly Process server;

	public RegisterServerFixture ()
	{
		string bin = AppDomain.CurrentDomain.BaseDirectory;
		// The configuration name comes from the output path, e.g. `.../bin/Debug/net10.0/` gives
		// "Debug", so the stub is loaded from the same build configuration.
		string configuration = new DirectoryInfo (bin).Parent.Name;
		string dll = Path.GetFullPath (Path.Combine (bin, "../../../../stubs/RegisterServer/bin", configuration, "net10.0/RegisterServer.dll"));
		string root = "http://127.0.0.1:" + FreePort ();
		Url = root + "/webs/Service1.asmx";
		server = Process.Start (new ProcessStartInfo ("dotnet", "\"" + dll + "\" --urls " + root) { UseShellExecute = false, RedirectStandardOutput = true });
		server.BeginOutputReadLine ();
		// Polls the WSDL every 200 ms; the exception filter lets the `WebException` escape after
		// 100 retries (about 20 s) or once the process has exited, so startup fails instead of
		// hanging.
		for (int tries = 0; ; tries++) {
			try {
				new WebClient ().DownloadString (Url + "?wsdl");
				return;
			} catch (WebException) when (tries < 100 && !server.HasExited) {
				Thread.Sleep (200);
			}
		}
	}

	/// <summary>
	/// Binding port 0 lets the OS pick a port; it is released right away so another socket can bind
	/// it.
	/// </summary>
	public static int FreePort ()
	{
		TcpListener listener = new TcpListener (IPAddress.Loopback, 0);
		listener.Start ();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop ();
		return port;
	}

	public void Dispose ()
	{
		// Waiting after `Kill` ensures the process has gone before the fixture is considered
		// disposed.
		server.Kill ();
		server.WaitForExit ();
	}
}

public class RegisterServerTests : IClassFixture<RegisterServerFixture>
{
	readonly RegisterServerFixture fixture;

	public RegisterServerTests (RegisterServerFixture fixture)
	{
		this.fixture = fixture;
	}

	Service1 Client ()
	{
		Service1 service = new Service1 ();
		service.Url = fixture.Url;
		return service;
	}

	[Fact]
	public void Service1CallIsRefused ()
	{
		Assert.Equal ("refused", Client ().getRegister ("machine", "code", "mobile"));
	}

	[Fact]
	public void AsyncCallCompletesWithTheRefusal ()
	{
		Service1 service = Client ();
		getRegisterExtCompletedEventArgs completed = null;
		ManualResetEvent done = new ManualResetEvent (false);
		// The completion event may arrive on another thread, so the handler hands the result back
		// through the event.
		service.getRegisterExtCompleted += (sender, e) => {
			completed = e;
			done.Set ();
		};
		service.getRegisterExtAsync ("machine", "code", "mobile", "zcm");
		// Bounded wait: the test fails after 30 s instead of blocking forever.
		Assert.True (done.WaitOne (30000));
		Assert.Null (completed.Error);
		Assert.Equal ("refused", completed.Result);
	}

	[Fact]
	public void InvokeWebServiceReachesAnOperationThroughTheWsdl ()
	{
		object result = new WebService ().InvokeWebService (fixture.Url, "Register", "Service1", "getSoftVision", new object[] { "1", "2" });
		Assert.Equal ("refused", result);
	}

	[Fact]
	public void InvokeWebServiceWhereNothingListensThrows ()
	{
		// A freshly released port has no listener, so the connection is refused and surfaces as a
		// `WebException`.
		string url = "http://127.0.0.1:" + RegisterServerFixture.FreePort () + "/webs/Service1.asmx";
		Assert.Throws<WebException> (() => new WebService ().InvokeWebService (url, "Register", "Service1", "getSoftVision", new object[] { "1", "2" }));
	}
}
