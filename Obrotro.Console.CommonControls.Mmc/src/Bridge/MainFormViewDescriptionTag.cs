/*
 * Carries the parent Unity container and the view type that MainFormViewControl resolves.
 */
using System;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.CommonControls.Mmc.Bridge
{
    internal sealed class MainFormViewDescriptionTag
    {
        public IUnityContainer Container { get; set; }
        public Type ViewType { get; set; }
    }
}
