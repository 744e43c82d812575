/*
 * Copies each FluentValidation error into an MVC model state, keyed by its property name, prefixed
 * by the path and a dot when a path is given.
 */
using Microsoft.AspNetCore.Mvc.ModelBinding;
using FluentValidation;

namespace rnvax
{
  public static class oakcf
  {
    public static void cncjc(this ValidationException validationException, ModelStateDictionary modelState, string? path = null)
    {
      foreach (var item in validationException.Errors)
      {
        var pathToRegister = string.IsNullOrEmpty(path) ? item.PropertyName : path + "." + item.PropertyName;
        modelState.AddModelError(pathToRegister, item.ErrorMessage);
      }
    }
  }
}
