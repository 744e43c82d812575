/*
 * Declares an attribute whose constructor ignores its only string argument, and applies it once to
 * this assembly with a fixed string value.
 */
using A;
using Rebex;
using System;

[assembly: AssemblyInfo("rx8bRSN7r2y6XtpGVMQOzNlgIGMScB+WcY1IJlYiZq6GHgjKVOucJX9A1dZs+RX9TTG9mOt+zK0RC3v46Vh4hiCXfx89Bo/e10wQUUg6KXGOuAQMp7lZLlE5hF6e9YzQ8rSOCgqLOXV+igIXbZk6OHinJpuSuJNjoxhbButh8FGhheyjslNAKRnHoER6qb5ETC90ev3I9UuVhTCETAZkkOzOfjRu1mUih1ynJ7HY5Rv3g59v")]

namespace A
{
	internal class AssemblyInfoAttribute : System.Attribute
	{
		public AssemblyInfoAttribute(string str)
		{
		}
	}
}
