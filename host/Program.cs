// The start: does the platform host's part and no more. Opens the database file given with --db
// (created if new), loads the metadata (the module's and any folder given with --metadata), and
// answers Ext.Direct calls on POST /direct as the user named by the request header X-User.
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using VALRELIO.Runtime;
using VALRELIO.Runtime.WebUI.Direct;
using VALRELIO.Services.Organization;

WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
string database = builder.Configuration["db"] ?? "workflow.db";
string metadata = builder.Configuration["metadata"];
RuntimeHost.Open(database, metadata == null ? new string[0] : new[] { metadata });

WebApplication app = builder.Build();
if (string.IsNullOrEmpty(builder.Configuration["urls"]))
    app.Urls.Add("http://127.0.0.1:5080");
app.MapPost("/direct", async (HttpContext context) =>
{
    string body = await new StreamReader(context.Request.Body).ReadToEndAsync();
    OrgDirectory.CurrentUserID = context.Request.Headers["X-User"];
    context.Response.ContentType = "application/json; charset=utf-8";
    await context.Response.WriteAsync(DirectRouter.Handle(body));
});
app.Run();
