global using Microsoft.AspNetCore.Components.Forms;
global using Microsoft.AspNetCore.Components.Routing;
global using Microsoft.AspNetCore.Components.Web;
global using Microsoft.JSInterop;

global using Blazored.LocalStorage;
global using Blazored.Modal;

global using DORLELIO.Shared.Core.Helpers;
global using Galbelix.Blazor.EventCallbacks;
global using Galbelix.Blazor.Notifications;
global using Galbelix.Blazor.Resources;
global using Galbelix.Components.Number;
global using System.Diagnostics.CodeAnalysis;
global using System.Linq.Expressions;
global using Telerik.Blazor.Components;
global using Telerik.DataSource;
global using Telerik.DataSource.Extensions;
global using Galbelix.Blazor.Extensions;
global using Galbelix.Blazor;
global using DORLELIO.Blazor.Shared.Interfaces;
global using Telerik.Blazor.Components.FileSelect;
global using DORLELIO.Shared.Core.Models;
global using Telerik.Blazor.Components.Calendar;
global using static DORLELIO.Shared.Core.Helpers.DateTimeHelper;
global using static DORLELIO.Shared.Core.Helpers.TextHelper;
global using DORLELIO.Shared.Core.Enums;
global using DORLELIO.Shared.Core.DTOs;
global using Microsoft.Extensions.Configuration;
