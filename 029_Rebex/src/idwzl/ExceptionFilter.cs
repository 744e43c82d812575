/*
 * Signature for a check on an exception raised within a session object; it receives that object's
 * log and id and returns true or false.
 */
using System;

namespace idwzl
{
	internal delegate bool ExceptionFilter(cjbnu log, int sessionObjectId, Exception error);
}
