/*
 * A sequence of types that can also resolve a user control type from a name string.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Obrotro.GroupPolicy.DataModel.ContainerData
{
    internal interface IExtensionTypes : IEnumerable<Type>
    {
        Type FindUserControl(string typeName);
    }
}
