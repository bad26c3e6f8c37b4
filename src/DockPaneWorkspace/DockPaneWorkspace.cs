/*
 * Hosts UI elements as dockable panes by placing a composer between the public workspace calls and
 * the inherited layout operations. Activate, Close, Hide, Show and Replace check and cast their
 * arguments, then call an Internal* override. That override resets a flag, asks the composer to do
 * the operation, and runs the base layout step only if the composer called back into the matching
 * On* method, which sets the flag. The composer reaches this class through the explicit interface
 * members, and it is the source for the smart part list and the active part. DockSmartPartInfo
 * settings are pushed onto each element through static setter calls.
 */
#region

using System;
using System.Windows;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Welbetor.IA.iPCS.Platform.View.CWF.LayoutManager.LayoutManagerExtendedWorkspace;

#endregion

namespace Welbetor.IA.iPCS.Platform.View.CWF.LayoutManager.DockPaneWorkspace
{
    /// <summary>
    /// Many public members are declared with new, so they hide the DockPaneLayout versions. Code
    /// holding this object through a DockPaneLayout reference calls the base members and bypasses
    /// the composer and its flag checks.
    /// </summary>
    public class DockPaneWorkspace : DockPaneLayout,
                                     IComposableExtendedWorkspace<UIElement, DockSmartPartInfo>
    {
        #region Fields

        #region IComposableExtendedWorkspace<UIElement,DockSmartPartInfo> members

        /// <summary>
        /// These explicit interface members are the composer's way back into the workspace. Each
        /// one forwards to a protected virtual method, so subclasses can override the behaviour
        /// without re-implementing the interface.
        /// </summary>
        void IComposableExtendedWorkspace<UIElement, DockSmartPartInfo>.RaiseSmartPartDeactivated(
            WorkspaceEventArgs e)
        {
            OnSmartPartDeactivated(e);
        }

        void IComposableExtendedWorkspace<UIElement, DockSmartPartInfo>.RaiseSmartPartShowing(
            WorkspaceCancelEventArgs e)
        {
            OnSmartPartShowing(e);
        }

        void IComposableExtendedWorkspace<UIElement, DockSmartPartInfo>.OnReplace(
            UIElement oldSmartPart, UIElement newSmartPart)
        {
            OnReplace(oldSmartPart, newSmartPart);
        }

        #endregion

        #region IComposableWorkspace<UIElement,DockSmartPartInfo> members

        void IComposableWorkspace<UIElement, DockSmartPartInfo>.OnActivate(UIElement smartPart)
        {
            OnActivate(smartPart);
        }

        void IComposableWorkspace<UIElement, DockSmartPartInfo>.OnApplySmartPartInfo(
            UIElement smartPart, DockSmartPartInfo smartPartInfo)
        {
            OnApplySmartPartInfo(smartPart, smartPartInfo);
        }

        void IComposableWorkspace<UIElement, DockSmartPartInfo>.OnShow(
            UIElement smartPart, DockSmartPartInfo smartPartInfo)
        {
            OnShow(smartPart, smartPartInfo);
        }

        void IComposableWorkspace<UIElement, DockSmartPartInfo>.OnHide(UIElement smartPart)
        {
            OnHide(smartPart);
        }

        void IComposableWorkspace<UIElement, DockSmartPartInfo>.OnClose(UIElement smartPart)
        {
            OnClose(smartPart);
        }

        void
            IComposableWorkspace<UIElement, DockSmartPartInfo>.
            RaiseSmartPartActivated(WorkspaceEventArgs e)
        {
            OnSmartPartActivated(e);
        }

        void IComposableWorkspace<UIElement, DockSmartPartInfo>.RaiseSmartPartClosing(
            WorkspaceCancelEventArgs e)
        {
            OnSmartPartClosing(e);
        }

        /// <summary>
        /// Converts whatever ISmartPartInfo a caller passed into the dock-specific type before it
        /// is applied, using the framework's SmartPartInfo.ConvertTo helper.
        /// </summary>
        DockSmartPartInfo IComposableWorkspace<UIElement, DockSmartPartInfo>.ConvertFrom(
            ISmartPartInfo source)
        {
            return SmartPartInfo.ConvertTo<DockSmartPartInfo>(source);
        }

        #endregion

        /// <summary>
        /// Created once in the constructor with this instance as its target. Every operation, the
        /// SmartParts list and ActiveSmartPart go through it.
        /// </summary>
        private ExtendedWorkspaceComposer<UIElement, DockSmartPartInfo> composer;
        /// <summary>
        /// These flags are shared instance state, so each Internal* method resets its flag
        /// immediately before the composer call and reads it immediately after. A flag left false
        /// means the composer did not call the matching On* method, and the base layout step is
        /// skipped.
        /// </summary>
        private bool activateFlag;
        private bool showFlag;
        private bool hideFlag;
        private bool closeFlag;
        private bool replaceFlag;
        /// <summary>
        /// Backing delegates for the custom event accessors below. They stay null until a handler
        /// is added, which is why each raiser method checks them for null.
        /// </summary>
        private EventHandler<WorkspaceCancelEventArgs> m_SmartPartClosing;
        private EventHandler<WorkspaceEventArgs> m_SmartPartActivated;
        private EventHandler<WorkspaceCancelEventArgs> m_SmartPartShowing;
        private EventHandler<WorkspaceEventArgs> m_SmartPartDeactivated;

        #endregion

        #region Constructors

        /// <summary>
        /// The composer needs this instance as its callback target, so it must exist before the
        /// WorkItem setter or any workspace call runs.
        /// </summary>
        public DockPaneWorkspace()
        {
            composer = new ExtendedWorkspaceComposer<UIElement, DockSmartPartInfo>(this);
        }

        #endregion

        #region Service Dependency

        /// <summary>
        /// Write-only; the [ServiceDependency] attribute lets the CAB builder inject the WorkItem,
        /// which is simply handed on to the composer.
        /// </summary>
        [ServiceDependency]
        public WorkItem WorkItem
        {
            set { composer.WorkItem = value; }
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Sets the flag only. InternalActivate does the actual activation once it sees this flag
        /// set after composer.Activate returns.
        /// </summary>
        protected virtual void OnActivate(UIElement smartPart)
        {
            activateFlag = true;
        }

        /// <summary>
        /// Copies every setting of the info onto the element, one setter per property. A subclass
        /// override that skips the base call leaves the element without these settings.
        /// </summary>
        protected virtual void OnApplySmartPartInfo(UIElement smartPart,
                                                    DockSmartPartInfo smartPartInfo)
        {
            LayoutManagerExtendedWorkspace.BaseControl.SetDescription(smartPart,
                                                                      smartPartInfo.Description);
            LayoutManagerExtendedWorkspace.BaseControl.SetBorderBrush(smartPart,
                                                                      smartPartInfo.BorderBrush);
            LayoutManagerExtendedWorkspace.BaseControl.SetBorderThickness(smartPart,
                                                                          smartPartInfo.
                                                                              BorderThickness);
            SetDockPaneHeight(smartPart, smartPartInfo.DockPaneHeight);
            SetDockPaneWidth(smartPart, smartPartInfo.DockPaneWidth);
            SetDockRegion(smartPart, smartPartInfo.DockRegion);
            SetDockState(smartPart, smartPartInfo.DockState);
            SetFloatLocation(smartPart, smartPartInfo.FloatLocation);
            LayoutManagerExtendedWorkspace.BaseControl.SetIsCloseButtonVisible(smartPart,
                                                                               smartPartInfo.
                                                                                   IsCloseButtonVisible);
            SetIsDockPaneVisible(smartPart, smartPartInfo.IsDockPaneVisible);
            SetIsFloatable(smartPart, smartPartInfo.IsFloatable);
            SetIsHeaderVisible(smartPart, smartPartInfo.IsHeaderVisible);
            LayoutManagerExtendedWorkspace.BaseControl.SetIsHorizontalScrollable(smartPart,
                                                                                 smartPartInfo.
                                                                                     IsHorizontalScrollable);
            SetIsResizable(smartPart, smartPartInfo.IsResizable);
            LayoutManagerExtendedWorkspace.BaseControl.SetIsVerticalScrollable(smartPart,
                                                                               smartPartInfo.
                                                                                   IsVerticalScrollable);
            LayoutManagerExtendedWorkspace.BaseControl.SetMenuDropDown(smartPart,
                                                                       smartPartInfo.MenuDropDown);
            LayoutManagerExtendedWorkspace.BaseControl.SetIsMenuDropDownVisible(smartPart,
                                                                                smartPartInfo.
                                                                                    IsMenuDropDownVisible);
            SetDisplayMode(smartPart, smartPartInfo.DisplayMode);
            SetIsPinUnpinButtonVisible(smartPart, smartPartInfo.IsPinUnpinButtonVisible);
            LayoutManagerExtendedWorkspace.BaseControl.SetBackgroundBrush(smartPart,
                                                                          smartPartInfo.
                                                                              BackgroundBrush);
            LayoutManagerExtendedWorkspace.BaseControl.SetIcon(smartPart, smartPartInfo.Icon);
            SetAutoHideHeight(smartPart, smartPartInfo.AutoHideHeight);
            SetAutoHideWidth(smartPart, smartPartInfo.AutoHideWidth);
            // DockSmartPartInfo starts with DefaultTitle, so an info whose title was never changed
            // leaves the element's current title alone instead of overwriting it. Only a title
            // that differs from the default calls SetTitle.
            if (smartPartInfo.Title != DockPaneWorkspaceConstants.DefaultTitle)
            {
                SetTitle(smartPart, smartPartInfo.Title);
            }
        }

        /// <summary>
        /// Read by InternalInsert and InternalReplace to decide whether the element is added to the
        /// layout.
        /// </summary>
        protected virtual void OnShow(UIElement smartPart, DockSmartPartInfo smartPartInfo)
        {
            showFlag = true;
        }

        protected virtual void OnHide(UIElement smartPart)
        {
            hideFlag = true;
        }

        protected virtual void OnClose(UIElement smartPart)
        {
            closeFlag = true;
        }

        /// <summary>
        /// Only InternalReplace reads this flag. When it stays false, no part of the replacement is
        /// performed.
        /// </summary>
        protected virtual void OnReplace(UIElement oldSmartPart, UIElement newSmartPart)
        {
            replaceFlag = true;
        }

        /// <summary>
        /// Raisers are called by the composer through the interface members above. Handlers receive
        /// this workspace as the sender.
        /// </summary>
        protected virtual void OnSmartPartActivated(WorkspaceEventArgs e)
        {
            if (m_SmartPartActivated != null)
            {
                m_SmartPartActivated(this, e);
            }
        }

        /// <summary>
        /// The WorkspaceCancelEventArgs is passed to the handlers unchanged; any decision based on
        /// its Cancel value happens in the composer.
        /// </summary>
        protected virtual void OnSmartPartClosing(WorkspaceCancelEventArgs e)
        {
            if (m_SmartPartClosing != null)
            {
                m_SmartPartClosing(this, e);
            }
        }

        protected virtual void OnSmartPartDeactivated(WorkspaceEventArgs e)
        {
            if (m_SmartPartDeactivated != null)
            {
                m_SmartPartDeactivated(this, e);
            }
        }

        protected virtual void OnSmartPartShowing(WorkspaceCancelEventArgs e)
        {
            if (m_SmartPartShowing != null)
            {
                m_SmartPartShowing(this, e);
            }
        }

        #endregion

        #region Internal methods

        /// <summary>
        /// Re-activating the part that is already active skips the composer, so no activation
        /// callback or flag check happens, and the base activation always runs.
        /// </summary>
        protected internal override void InternalActivate(UIElement element)
        {
            // Reference comparison on object. Only the same instance takes this shortcut.
            if (ActiveSmartPart == element)
            {
                InternalShow(element);

                base.InternalActivate(element);
                return;
            }
            // For a different element, the base show and activate steps run only if
            // composer.Activate reached OnActivate.
            activateFlag = false;
            composer.Activate(element);
            if (activateFlag)
            {
                InternalShow(element);
                base.InternalActivate(element);
            }
        }

        /// <summary>
        /// The element stays in the layout unless the composer called OnHide during composer.Hide.
        /// </summary>
        protected override void InternalHide(UIElement element)
        {
            hideFlag = false;
            composer.Hide(element);
            if (hideFlag)
            {
                base.InternalHide(element);
            }
        }

        /// <summary>
        /// Called by Show with index equal to items.Count, so new elements are appended.
        /// </summary>
        protected override void InternalInsert(int index, UIElement element)
        {
            // The membership check uses the composer's list. Showing an element that is already
            // present turns into an activation and ignores index.
            if (SmartParts.Contains(element))
            {
                InternalActivate(element);
                return;
            }
            // The base insert, show and activate run only if composer.Show called OnShow.
            // Otherwise the element is never added to the layout.
            showFlag = false;
            composer.Show(element);
            if (showFlag)
            {
                // Insert comes first because the show and activate steps act on an element already
                // in the layout.
                base.InternalInsert(index, element);
                InternalShow(element);
                base.InternalActivate(element);
            }
        }

        /// <summary>
        /// If composer.Close does not reach OnClose, the element stays in the layout.
        /// </summary>
        protected override void InternalRemove(UIElement element)
        {
            closeFlag = false;
            composer.Close(element);
            if (closeFlag)
            {
                base.InternalRemove(element);
            }
        }

        /// <summary>
        /// All three flags are reset together because composer.Replace can call back OnReplace,
        /// OnClose and OnShow during one call. Each later step checks its own flag.
        /// </summary>
        protected override void
            InternalReplace(UIElement oldElement, UIElement newElement, bool transferOldSettings)
        {
            // make sure we need to raise the event
            replaceFlag = false;
            // make sure oldsmartpart is closed
            closeFlag = false;
            // make sure newsmartpart is shown
            showFlag = false;
            // raise the SmartPartReplacing event

            composer.Replace(oldElement, newElement);
            // if the event succeeded, perform the replace
            if (replaceFlag)
            {
                // get the location of the old element
                int index = items.IndexOf(oldElement);

                // transfer the old settings if desired
                if (transferOldSettings)
                {
                    // Settings are transferred before the close flag is checked, so the new
                    // element receives them even when the old one is then not removed.
                    DockPaneLayout.TransferSettings(oldElement, newElement);
                }

                // if closeFlag succeeded
                if (closeFlag)
                {
                    // index was read before this removal. With items [a, b, old, c], index is 2,
                    // and the new element is inserted at 2, where old stood, giving [a, b, new,
                    // c].
                    base.InternalRemove(oldElement);
                    // if showevent succeeded
                    if (showFlag)
                    {
                        // Reached only when the replace, close and show callbacks all ran. If only
                        // the close ran, the old element is removed and nothing takes its place.
                        base.InternalInsert(index, newElement);
                        InternalShow(newElement);
                        base.InternalActivate(newElement);
                    }
                }
            }
        }

        #endregion

        #region IWorkspace Members

        ///<summary>
        ///Adds an element to the IWorkspace.
        ///</summary>
        ///<param name="smartPart">The element to display and activate within the IWorkspace.</param>
        ///<param name="smartPartInfo">Encapsulates presentational properties when showing the element.</param>
        ///<exception cref="System.ArgumentNullException">An ArgumentNullException is thrown if the specified 
        ///<b>smartPart</b> is <b>null</b>.</exception>
        ///<exception cref="System.ArgumentException">An ArgumentException is thrown if the specified 
        ///<b>smartPart</b> is already contained within the 
        ///<b>IWorkspace</b>.</exception>
        ///<exception cref="System.InvalidCastException">An InvalidCastException is thrown if the specified
        /// <b>smartPart</b> can not cast to <see cref="System.Windows.UIElement"/>.</exception>
        ///<exception cref="System.InvalidCastException">An InvalidCastException is thrown if the specified
        /// <b>smartPartInfo</b> can not cast to {Welbetor.IA.iPCS.Platform.View.CWF.LayoutManager.DockPaneWorkspace.DockSmartPartInfo}.</exception>
        public void Show(object smartPart, ISmartPartInfo smartPartInfo)
        {
            // The single-argument Show does the validation and the composer-gated insert.
            Show(smartPart);
            // Settings are applied only if the element ended up in the composer's list. When the
            // show was not carried through, the info is dropped; an element that was already
            // present is activated and still gets the info.
            if (SmartParts.Contains(smartPart))
            {
                ApplySmartPartInfo(smartPart, smartPartInfo);
            }
        }

        #endregion

        #region IWorkspace<object,DockSmartPartInfo> Members

        /// <summary>
        /// A hiding event with a private backing delegate. Handlers added through a DockPaneLayout
        /// reference go to the base event instead and are not raised by OnSmartPartClosing.
        /// </summary>
        public new event EventHandler<WorkspaceCancelEventArgs> SmartPartClosing
        {
            // MethodImplOptions.Synchronized locks the instance for each add and remove, so
            // concurrent subscriptions do not lose handlers.
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design",
             "CA1033:InterfaceMethodsShouldBeCallableByChildTypes"),
             System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.
                                                            MethodImplOptions.
                                                            Synchronized)]
            add { m_SmartPartClosing += value; }
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design",
             "CA1033:InterfaceMethodsShouldBeCallableByChildTypes"),
             System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.
                                                            MethodImplOptions.
                                                            Synchronized)]
            remove { m_SmartPartClosing -= value; }
        }

        /// <summary>
        /// Raised from OnSmartPartActivated, which the composer calls through
        /// RaiseSmartPartActivated.
        /// </summary>
        public new event EventHandler<WorkspaceEventArgs> SmartPartActivated
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design",
             "CA1033:InterfaceMethodsShouldBeCallableByChildTypes"),
             System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.
                                                            MethodImplOptions.
                                                            Synchronized)]
            add { m_SmartPartActivated += value; }
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design",
             "CA1033:InterfaceMethodsShouldBeCallableByChildTypes"),
             System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.
                                                            MethodImplOptions.
                                                            Synchronized)]
            remove { m_SmartPartActivated -= value; }
        }

        /// <summary>
        /// Comes from the composer, not the base layout, so it is the list the Contains checks in
        /// InternalInsert and Show rely on.
        /// </summary>
        public new System.Collections.ObjectModel.ReadOnlyCollection<object> SmartParts
        {
            get { return composer.SmartParts; }
        }

        /// <summary>
        /// The composer's active part. InternalActivate compares against this value to take its
        /// shortcut.
        /// </summary>
        public new object ActiveSmartPart
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design",
             "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
            get { return composer.ActiveSmartPart; }
        }

        /// <summary>
        /// The cast to UIElement follows the ThrowIfInvalid check. Activate, Close and Hide pass
        /// true as the second argument to it, while Show passes false.
        /// </summary>
        public new void Activate(object smartPart)
        {
            ThrowIfInvalid(smartPart, true);
            InternalActivate((UIElement) smartPart);
        }

        /// <summary>
        /// Goes through the composer, which turns the info into DockSmartPartInfo with ConvertFrom
        /// before OnApplySmartPartInfo receives it.
        /// </summary>
        public new void ApplySmartPartInfo(object smartPart, ISmartPartInfo smartPartInfo)
        {
            composer.ApplySmartPartInfo(smartPart, smartPartInfo);
        }

        public new void Close(object smartPart)
        {
            ThrowIfInvalid(smartPart, true);
            InternalRemove((UIElement) smartPart);
        }

        public new void Hide(object smartPart)
        {
            ThrowIfInvalid(smartPart, true);
            InternalHide((UIElement) smartPart);
        }

        /// <summary>
        /// Appends at the end of the layout. With three items, the element is inserted at index 3.
        /// </summary>
        public new void Show(object smartPart)
        {
            ThrowIfInvalid(smartPart, false);
            InternalInsert(items.Count, (UIElement) smartPart);
        }

        /// <summary>
        /// The old element is checked with true and the new one with false, the same arguments that
        /// Close and Show use.
        /// </summary>
        public new void Replace(object oldSmartPart, object newSmartPart)
        {
            ThrowIfInvalid(oldSmartPart, true);
            ThrowIfInvalid(newSmartPart, false);
            // The public Replace always passes true, so the new element always receives the old
            // element's settings.
            InternalReplace((UIElement) oldSmartPart, (UIElement) newSmartPart, true);
        }

        /// <summary>
        /// Raised from OnSmartPartShowing. A handler sees the cancelable args before the composer
        /// goes on with the show.
        /// </summary>
        public new event EventHandler<WorkspaceCancelEventArgs> SmartPartShowing
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design",
             "CA1033:InterfaceMethodsShouldBeCallableByChildTypes"),
             System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.
                                                            MethodImplOptions.
                                                            Synchronized)]
            add { m_SmartPartShowing += value; }
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design",
             "CA1033:InterfaceMethodsShouldBeCallableByChildTypes"),
             System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.
                                                            MethodImplOptions.
                                                            Synchronized)]
            remove { m_SmartPartShowing -= value; }
        }

        /// <summary>
        /// Raised from OnSmartPartDeactivated, which the composer calls through
        /// RaiseSmartPartDeactivated.
        /// </summary>
        public new event
            EventHandler<WorkspaceEventArgs> SmartPartDeactivated
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design",
             "CA1033:InterfaceMethodsShouldBeCallableByChildTypes"),
             System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.
                                                            MethodImplOptions.
                                                            Synchronized)]
            add { m_SmartPartDeactivated += value; }
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design",
             "CA1033:InterfaceMethodsShouldBeCallableByChildTypes"),
             System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.
                                                            MethodImplOptions.
                                                            Synchronized)]
            remove { m_SmartPartDeactivated -= value; }
        }

        #endregion
    }
}
