/*
 * Copies every FluentValidation error into an MVC ModelStateDictionary under its property name,
 * prefixed when keyPrefix is non-empty: prefix "User" and property "Name" give the key
 * "User.Name".
 */
using FluentValidation;
using Microsoft.AspNetCore.Mvc.ModelBinding;

namespace Rebex.SftpServer.AdminWeb
{
	public static class FluentValidationErrorHandlingExtensions
	{
		public static void AspNetCoreAddToModelState(this ValidationException validationException, ModelStateDictionary modelState, string keyPrefix = null)
		{
			foreach (var error in validationException.Errors)
			{
				var propertyName = string.IsNullOrEmpty(keyPrefix) ? error.PropertyName : $"{keyPrefix}.{error.PropertyName}";
				modelState.AddModelError(propertyName, error.ErrorMessage);
			}
		}
	}
}
