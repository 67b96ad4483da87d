// 替身：注册服务器。真正的服务器在这里拿不到，它是许可证服务器：这个替身对每个操作、每个调用者
// 都一样地拒绝，从不给出注册码、密钥或版本。
// Stand-in for the registration server that Service1 calls, which can't be had here. A licence
// server's stand-in always refuses: every operation answers with the same refusal, for every caller,
// and never a key, code or version. It serves SOAP at /webs/Service1.asmx (WSDL at ?wsdl) on
// 127.0.0.1:8999 unless --urls says otherwise.
using System.ServiceModel;
using SoapCore;

var builder = WebApplication.CreateBuilder (args);
if (builder.Configuration["urls"] == null)
	builder.WebHost.UseUrls ("http://127.0.0.1:8999");
builder.Services.AddSoapCore ();
builder.Services.AddSingleton<IService1, RegisterService> ();
var app = builder.Build ();
((IApplicationBuilder)app).UseSoapEndpoint<IService1> ("/webs/Service1.asmx", new SoapEncoderOptions (), SoapSerializer.XmlSerializer);
app.Run ();

[ServiceContract (Name = "Service1", Namespace = "http://tempuri.org/")]
public interface IService1
{
	[OperationContract (Action = "http://tempuri.org/getRegister")]
	string getRegister (string mashinecode, string code, string mobil);

	[OperationContract (Action = "http://tempuri.org/getRegisterExt")]
	string getRegisterExt (string mashinecode, string code, string mobil, string zcm);

	[OperationContract (Action = "http://tempuri.org/subRegister")]
	string subRegister (string mashinecode, string code, string mobil);

	[OperationContract (Action = "http://tempuri.org/getRegisterEx")]
	string getRegisterEx (string mashinecode, string code);

	[OperationContract (Action = "http://tempuri.org/getSoftVision")]
	string getSoftVision (string str1, string str2);

	[OperationContract (Action = "http://tempuri.org/createTJM")]
	string createTJM (string mashinecode, string code, string mobil);

	[OperationContract (Action = "http://tempuri.org/getTJM")]
	string getTJM (string mashinecode, string code, string mobil);
}

public class RegisterService : IService1
{
	/// <summary>
	/// 拒绝：对每个操作、每个调用者都一样
	/// </summary>
	public const string Refusal = "refused";

	public string getRegister (string mashinecode, string code, string mobil) => Refusal;

	public string getRegisterExt (string mashinecode, string code, string mobil, string zcm) => Refusal;

	public string subRegister (string mashinecode, string code, string mobil) => Refusal;

	public string getRegisterEx (string mashinecode, string code) => Refusal;

	public string getSoftVision (string str1, string str2) => Refusal;

	public string createTJM (string mashinecode, string code, string mobil) => Refusal;

	public string getTJM (string mashinecode, string code, string mobil) => Refusal;
}
