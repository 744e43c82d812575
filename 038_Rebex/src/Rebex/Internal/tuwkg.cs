using System;
namespace Rebex.Internal{ class WrappedException:Exception{
 // Exception-adding constructor.
 public WrappedException(Exception ex)
  :this(ex.Message,ex)
 {}
 // Full/general constructor.
 public WrappedException(string message,Exception innerException)
  :base(message,innerException)
 {}
}}
