/*
 * Defines a single method that returns an object marshaled by reference across application
 * domains.
 */
using System;

namespace Veltevik.Automation
{
	public interface IAutomation
	{
		MarshalByRefObject GetAutomationInterface();
	}
}
