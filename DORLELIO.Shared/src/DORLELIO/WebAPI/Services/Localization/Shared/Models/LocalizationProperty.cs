/*
 * Pairs a type with a list of its reflected properties, which starts empty.
 */
using System.Reflection;

namespace DORLELIO.WebAPI.Services.Localization.Shared.Models;

public class LocalizationProperty
{
	public Type Type { get; set; }
	public List<PropertyInfo> Properties { get; set; } = new();
}
