// Stand-in for the product's SOAP server, which is not in this repository: WebService/UserLoginManage.asmx and
// WebService/AppUserAndAdmin.asmx on SoapCore, plus the plain files of the files folder (ClientSoftware/,
// Client.CNF.CST.v<build>/...). It binds to 127.0.0.1 only; appsettings.json holds its settings, and any of them
// can be given on the command line, e.g. --Port 7778 --Server:DataFolder /tmp/second.
using Microsoft.Extensions.FileProviders;
using SoapCore;
using SoapServer;

var builder = WebApplication.CreateBuilder(args);
string home = AppContext.BaseDirectory;
ServerSettings settings = builder.Configuration.GetSection("Server").Get<ServerSettings>();
settings.FilesFolder = Path.GetFullPath(Path.Combine(builder.Environment.ContentRootPath, settings.FilesFolder));
settings.DataFolder = Path.GetFullPath(Path.Combine(builder.Environment.ContentRootPath, settings.DataFolder));
Directory.CreateDirectory(settings.FilesFolder);

builder.Services.AddSoapCore();
builder.Services.AddHttpContextAccessor();
builder.Services.AddSingleton(settings);
builder.Services.AddSingleton(new DataStore(Path.Combine(home, "SeedData.xml"), settings.DataFolder));
builder.Services.AddSingleton<Sessions>();
builder.Services.AddSingleton<Caller>();
builder.Services.AddSingleton<UserLoginManage>();
builder.Services.AddSingleton<AppUserAndAdmin>();
builder.Services.AddSoapMessageInspector(new CredentialsInspector());

var app = builder.Build();
app.UseStaticFiles(new StaticFileOptions
{
    FileProvider = new PhysicalFileProvider(settings.FilesFolder),
    ServeUnknownFileTypes = true,
});
((IApplicationBuilder)app).UseSoapEndpoint<UserLoginManage>("/WebService/UserLoginManage.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
((IApplicationBuilder)app).UseSoapEndpoint<AppUserAndAdmin>("/WebService/AppUserAndAdmin.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
app.Run("http://127.0.0.1:" + builder.Configuration["Port"]);
