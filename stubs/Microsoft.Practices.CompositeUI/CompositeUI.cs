// A small stand-in for the Composite UI Application Block (CAB), which no registry serves here.
// Written from this project's calls, with only the members that DockPaneWorkspace uses.

using System;

namespace Microsoft.Practices.CompositeUI
{
    /// <summary>
    /// The unit of work that a CAB shell hands to a workspace through its
    /// <see cref="ServiceDependencyAttribute"/> setter.
    /// </summary>
    public class WorkItem
    {
    }

    /// <summary>
    /// Marks a property that the shell sets with a service when it builds the object.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
    public sealed class ServiceDependencyAttribute : Attribute
    {
    }
}
