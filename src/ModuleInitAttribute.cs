/*
 * Attribute storing a count and a namespace-name string as public fields.
 */
using System;

public class ModuleInitAttribute : Attribute
{
	public string NamespaceName;
	public int count;
}
