// Stand-in for the channel-list web service, which can't be had. It serves the five operations
// of the client's proxy at /Service1.asmx, and the files of wwwroot, on 127.0.0.1:8089.
using System.Collections.Concurrent;
using System.ServiceModel;
using SoapCore;

var builder = WebApplication.CreateBuilder(args);
builder.WebHost.UseUrls(Service1.Address);
builder.Logging.SetMinimumLevel(LogLevel.Warning);
builder.Services.AddSoapCore();
builder.Services.AddSingleton<Service1>();
var app = builder.Build();
app.UseStaticFiles();
((IApplicationBuilder)app).UseSoapEndpoint<Service1>("/Service1.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
app.Run();

[ServiceContract(Namespace = "http://tempuri.org/")]
public class Service1(IWebHostEnvironment environment)
{
    public const string Address = "http://127.0.0.1:8089";
    readonly ConcurrentDictionary<(string, string), string> m_hostData = new();

    [OperationContract(Action = "http://tempuri.org/Version")]
    public string Version() => "stand-in 1.0";

    [OperationContract(Action = "http://tempuri.org/GetRootPath")]
    public string GetRootPath() => environment.WebRootPath;

    [OperationContract(Action = "http://tempuri.org/GetControlFile")]
    public string GetControlFile(string host, string clientversion) => Address + "/control.txt";

    [OperationContract(Action = "http://tempuri.org/WriteHostData")]
    public bool WriteHostData(string host, string dataname, string data)
    {
        Console.WriteLine($"WriteHostData from {host}: {dataname} = {data}");
        m_hostData[(host, dataname)] = data;
        return true;
    }

    [OperationContract(Action = "http://tempuri.org/ReadHostData")]
    public string ReadHostData(string host, string dataname) => m_hostData.GetValueOrDefault((host, dataname), "");
}
