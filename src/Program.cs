/*
 * Starts the server with in-memory sessions, runs schema.sql on the Default data store at startup,
 * then serves the CSV export at one path.
 */
using System.IO;
using GeneXus.Application;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddDistributedMemoryCache();
builder.Services.AddSession();
var app = builder.Build();

// Set these before any data store is opened, because a store's file comes from these settings and
// this path.
GxContext.Settings = app.Configuration;
GxContext.PhysicalPath = app.Environment.ContentRootPath;
var dataStore = new GxContext().GetDataStore("Default");
var createTables = dataStore.Connection.CreateCommand();
createTables.CommandText = File.ReadAllText(Path.Combine(app.Environment.ContentRootPath, "schema.sql"));
createTables.ExecuteNonQuery();
dataStore.Close();

app.UseSession();
app.MapGet("/marcahomologawwexportcsv.aspx", (HttpContext http) => new GeneXus.Programs.marcahomologawwexportcsv().ProcessRequest(http));
app.Run();
