/*
 * Edits a function block diagram (components, pins, free vertices and wires) and keeps it in step
 * with the configuration section that stores it as text lines. Every change to the graph goes
 * through the same chain: connected nodes are grouped into nets, nets are checked, and equations
 * are built from the checked nets. Validity and the button state are then refreshed.
 * ExportComponents writes the diagram as ordered text lines, and ImportComponents rebuilds it from
 * them; saving, cancelling, change detection and file import/export all rest on this pair. The
 * node-number set and the collection-changed handlers must stay in step with Nodes and Edges, so
 * the import path resets them explicitly.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;

using VALMELIX.ViewModels.Commands;
using VALMELIX.Configuration;
using VALMELIX.Controls.FbdEditor;
using VALMELIX.Controls;
using System.Windows.Controls;
using System.Windows.Forms;
using Component = VALMELIX.Controls.FbdEditor.Component;

namespace VALMELIX.ViewModels
{
    /// <summary>
    /// View model behind the diagram editor; the canvas and property panel it drives are taken from
    /// the document's current control.
    /// </summary>
    public class FBDEditorViewModel : ButtonPanelViewModel
    {
        private readonly FbdCanvas mCanvas;

        private readonly StackPanel mEditorPanel;

        /// <summary>
        /// Persisted section whose ItemList holds one text line per exported diagram element.
        /// </summary>
        private readonly SectionFbd mVG;

        /// <summary>
        /// Reports a change when the current export differs from the stored lines in count or in
        /// any line at the same position, so merely reordering elements also counts as a change.
        /// </summary>
        public override bool IsChanged
        {
            get
            {
                var componentList = ExportComponents();

                if (mVG.ItemList.Count != componentList.Count)
                {
                    return true;
                }

                for (var i = 0; i < mVG.ItemList.Count; i++)
                {
                    if (mVG.ItemList[i].Text.Value != componentList[i])
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Replaces the stored lines with the current export, so a later IsChanged check compares
        /// equal until the next edit.
        /// </summary>
        public override void SaveObject()
        {
            var componentList = ExportComponents();
            mVG.ItemList.Clear();

            foreach (var line in componentList)
            {
                mVG.ItemList.Add(new SectionFbd.FbdItem(line));
            }
        }

        /// <summary>
        /// Rebuilds the diagram from the stored lines, discarding unsaved edits.
        /// </summary>
        public override void CancelObject()
        {
            var componentList = mVG.ItemList.Select(item => item.Text.Value);
            ImportComponents(componentList);
        }

        /// <summary>
        /// Editor controls are created once and reused; the property panel attaches only those that
        /// match the selected component.
        /// </summary>
        private readonly LocationEditor mLocationEditor = new LocationEditor();
        private readonly VariableNameEditor mVariableNameEditor = new VariableNameEditor();
        private readonly InputCountEditor mInputCountEditor = new InputCountEditor();
        private readonly InvertibleOutputEditor mInvertibleOutputEditor = new InvertibleOutputEditor();
        private readonly PulseDurationEditor mPulseDurationEditor = new PulseDurationEditor();
        private readonly DelayTimeEditor mDelayTimeEditor = new DelayTimeEditor();

        private readonly HoldTimeEditor mHoldTimeEditor = new HoldTimeEditor();

        public ObservableCollection<Component> Components { get; } = new ObservableCollection<Component>();

        public readonly ObservableCollection<Node> Nodes = new ObservableCollection<Node>();

        public readonly ObservableCollection<Edge> Edges = new ObservableCollection<Edge>();

        /// <summary>
        /// Node numbers already in use, kept in step with Nodes by Nodes_CollectionChanged and
        /// reset by ImportComponents.
        /// </summary>
        private readonly HashSet<int> mNodeIndices = new HashSet<int>();

        public HashSet<ISelectable> SelectedObjects { get; } = new HashSet<ISelectable>();

        public FBDEditorViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {
            mVG = mFileData.Fbd;

            this.WindowText = mAppText.FBDEditorButtonText;

            this.RemoveComponentsCommand = new Command(RemoveComponents);
            this.SelectAllCommand = new Command(SelectAll);
            this.ExportSchemeCommand = new Command(ExportScheme);
            this.ImportSchemeCommand = new Command(ImportScheme);

            // When the current control is not an FBDEditorControl, mCanvas and mEditorPanel stay
            // null.
            var docControl = document.CurrentControl as FBDEditorControl;

            if (docControl != null)
            {
                mCanvas = docControl.canvas;
                mEditorPanel = docControl.editorPanel;
            }

            // Handlers are attached before the model is loaded, so nodes created during loading
            // get their numbers registered.
            Nodes.CollectionChanged += Nodes_CollectionChanged;
            Edges.CollectionChanged += Edges_CollectionChanged;

            this.CancelModel();
        }

        /// <summary>
        /// Routes edge selection and endpoint changes (X2/Y2) through the same handler as
        /// components.
        /// </summary>
        private void Edges_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (var edge in e.NewItems.OfType<Edge>())
                {
                    edge.PropertyChanged += Component_PropertyChanged;
                }
            }

            if (e.OldItems != null)
            {
                foreach (var edge in e.OldItems.OfType<Edge>())
                {
                    edge.PropertyChanged -= Component_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// A node with Value -1 gets the lowest free number; e.g. with {0, 1, 3} in use, the loop
        /// fails to add 0 and 1 and assigns 2. A node with a preset number just registers it. A
        /// Reset event, as raised by Clear, carries no OldItems, so numbers are not released here
        /// in that case.
        /// </summary>
        private void Nodes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (var item in e.NewItems.OfType<Node>())
                {
                    if (item.Value == -1)
                    {
                        var i = 0;
                        while (!mNodeIndices.Add(i))
                        {
                            i++;
                        }

                        item.Value = i;
                    }
                    else
                    {
                        mNodeIndices.Add(item.Value);
                    }

                    if (item is Vertex)
                    {
                        item.PropertyChanged += Vertex_PropertyChanged;
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (var item in e.OldItems.OfType<Node>())
                {
                    mNodeIndices.Remove(item.Value);

                    if (item is Vertex)
                    {
                        item.PropertyChanged -= Vertex_PropertyChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Yields components, then edges, then vertices; pins are not yielded.
        /// </summary>
        public IEnumerable<ISelectable> Selectable
        {
            get
            {
                foreach (var component in this.Components)
                {
                    yield return component;
                }

                foreach (var edge in this.Edges)
                {
                    yield return edge;
                }
                
                foreach (var node in this.Nodes.OfType<Vertex>())
                {
                    yield return node;
                }
            }
        }

        public void AddEdge(Node node0, Node node1)
        {
            var edge = new Edge(node0, node1);
            this.Edges.Add(edge);
        }

        /// <summary>
        /// Also drops any vertex left without edges, so free vertices exist only as wire junctions.
        /// </summary>
        public void RemoveEdge(Edge edge)
        {
            this.Edges.Remove(edge);

            foreach (var node in edge.Nodes)
            {
                node.Edges.Remove(edge);

                if (node.Edges.Count == 0 && node is Vertex)
                {
                    this.Nodes.Remove(node);
                }
            }
        }

        public IEnumerable<Net> Nets { get; private set; }

        /// <summary>
        /// Splits all nodes into nets, one per connected group, using an iterative depth-first
        /// search. The top of the stack is marked visited, taken off the pending list and assigned
        /// to the net; the first unvisited neighbour across its edges is pushed, and when none
        /// remains the node is popped. The outer loop starts a new net from whichever node is still
        /// pending.
        /// </summary>
        public void UpdateNets()
        {
            List<Node> nodes = new List<Node>();

            nodes.AddRange(this.Nodes);

            List<Net> nets = new List<Net>();

            while (nodes.Count > 0)
            {
                var node = nodes.First();
                var net  = new Net();

                var visitedNodes = new HashSet<Node>();
                var nodeStack    = new Stack<Node>();

                nodeStack.Push(node);

                while (nodeStack.Count > 0)
                {
                    node = nodeStack.Peek();
                    visitedNodes.Add(node);
                    nodes.Remove(node);
                    node.Net = net;
                    net.Nodes.Add(node);

                    bool cont = false;

                    foreach (var edge in node.Edges)
                    {
                        edge.Net = net;
                        net.Edges.Add(edge);

                        foreach (var adjacentNode in edge.Nodes)
                        {
                            if (!visitedNodes.Contains(adjacentNode))
                            {
                                nodeStack.Push(adjacentNode);
                                cont = true;
                                break;
                            }
                        }

                        if (cont)
                        {
                            break;
                        }
                    }

                    if (!cont)
                    {
                        nodeStack.Pop();
                    }
                }

                nets.Add(net);
            }

            // Order matters: ValidateNets sets errors that BuildEquations checks, and Validate
            // reads the Equations that BuildEquations produces.
            this.Nets = nets;
            ValidateNets();
            BuildEquations();
            Validate();
            UpdateButton();
            RaisePropertyChanged("Nets");
        }

        /// <summary>
        /// Sets an error on a net with a single node, with no Output, or with more than one Output.
        /// The check for no Input is separate and replaces any earlier message, so a net without
        /// Inputs always reports that error.
        /// </summary>
        private void ValidateNets()
        {
            foreach (var net in Nets)
            {
                var outputs = net.Nodes.Count(n => n is Output);
                var inputs = net.Nodes.Count(n => n is Input);

                if (net.Nodes.Count == 1)
                {
                    net.Error = "Не подключенный вывод";
                }
                else if (outputs == 0)
                {
                    net.Error = "Цепь не содержит источника";
                }
                else if (outputs != 1)
                {
                    net.Error = "Цепь содержит несколько источников";
                }

                if (inputs == 0)
                {
                    net.Error = "Цепь не используется";
                }
            }
        }

        /// <summary>
        /// Numbers components of each concrete type separately, from 1, ordered by X and then Y;
        /// e.g. two gates of one type at X=10 and X=40 become 1 and 2 whatever their insertion
        /// order.
        /// </summary>
        public void Annotate()
        {
            var groups = Components
                .OfType<NumberableComponent>()
                .GroupBy(c => c.GetType());

            foreach (var group in groups)
            {
                var i = 1;

                foreach (var component in group.OrderBy(l => l.Location.X).ThenBy(l => l.Location.Y))
                {
                    component.Number = i++;
                }
            }

            mCanvas.InvalidateVisual();
        }

        /// <summary>
        /// True only when exactly one object is selected and it is a component, so the Single call
        /// in the selection handler has exactly one element.
        /// </summary>
        public bool IsPropertyEditorVisible => SelectedObjects.Count == 1
    && SelectedObjects.First() is Component;

        public Command RemoveComponentsCommand { get; }

        /// <summary>
        /// Selected edges are removed first; pins left behind are dropped from Nodes only when
        /// their owner is no longer in Components. Selected components are removed next, and each
        /// pin that still has wires is replaced by a vertex at the same position, so the wiring
        /// survives. The panel is cleared, numbering redone and nets rebuilt at the end.
        /// </summary>
        private void RemoveComponents(object o)
        {
            foreach (var edge in SelectedObjects.OfType<Edge>())
            {
                foreach (var node in edge.Nodes)
                {
                    node.Edges.Remove(edge);

                    if (node is Vertex)
                    {
                        if (node.Edges.Count == 0)
                        {
                            Nodes.Remove(node);
                        }
                    }
                    else
                    {
                        if (node is Pin pin)
                        {
                            if (!Components.Contains(pin.Owner))
                            {
                                Nodes.Remove(pin);
                            }
                        }
                    }
                }

                Edges.Remove(edge);
            }

            foreach (var component in SelectedObjects.OfType<Component>())
            {
                Components.Remove(component);
                component.PropertyChanged -= this.Component_PropertyChanged;

                foreach (var pin in component.Pins)
                {
                    if (pin.Edges.Count > 0)
                    {
                        // The vertex inherits the pin's number so the node keeps its identity.
                        var vertex = new Vertex(pin.X, pin.Y)
                        {
                            Value = pin.Value
                        };

                        // The pin is removed before the vertex is added: removal releases the
                        // number and the add registers it again. The reverse order would leave the
                        // number released while the vertex still uses it.
                        Nodes.Remove(pin);
                        Nodes.Add(vertex);

                        // Edges and neighbours are copied first because the loops below change
                        // pin.Edges while iterating.
                        var edges = new List<Edge>();
                        edges.AddRange(pin.Edges);

                        var nodes = new List<Node>();
                        nodes.AddRange(pin.AdjacentNodes);

                        foreach (var edge in edges)
                        {
                            foreach (var node in edge.Nodes)
                            {
                                node.Edges.Remove(edge);
                            }

                            this.Edges.Remove(edge);
                        }

                        foreach (var node in nodes)
                        {
                            Edges.Add(new Edge(vertex, node));
                        }

                    }
                    else
                    {
                        Nodes.Remove(pin);
                    }
                }
            }

            this.SelectedObjects.Clear();
            this.Annotate();
            this.UpdateNets();
            this.mEditorPanel.Children.Clear();
            this.mEditorPanel.DataContext = null;
            this.RaisePropertyChanged("IsPropertyEditorVisible");
        }

        public Command SelectAllCommand { get; }

        /// <summary>
        /// Selection goes through IsSelected, so each item's PropertyChanged adds it to
        /// SelectedObjects; vertices are not selected here.
        /// </summary>
        private void SelectAll(object o)
        {
            foreach (var component in Components)
            {
                component.IsSelected = true;
            }

            foreach (var edge in Edges)
            {
                edge.IsSelected = true;
            }
        }

        /// <summary>
        /// Pins are added to Nodes only when addPins is true. ImportComponents passes false because
        /// it has already added the pins itself. Pins added later arrive through
        /// Pins_CollectionChanged.
        /// </summary>
        public void AddComponent(Component component, bool addPins = true)
        {
            Components.Add(component);
            component.PropertyChanged += this.Component_PropertyChanged;
            component.Pins.CollectionChanged += Pins_CollectionChanged;

            if (addPins)
            {
                foreach (Pin pin in component.Pins.ToList())
                {
                    Nodes.Add(pin);
                }
            }
        }

        private string mEquations;

        public string Equations
        {
            get => mEquations;
            set => Set(ref mEquations, value);
        }

        /// <summary>
        /// Yields an empty string when nets are missing or any net has an error. Otherwise, for
        /// each logical output, it walks back from the output's net: the net's single Output pin
        /// gives the driving component, and that component's Input nets are visited depth first.
        /// Each equation is recorded once per net, and the list is reversed so that drivers come
        /// before the lines that use them, ending with the output's own assignment. A blank line
        /// separates outputs.
        /// </summary>
        private void BuildEquations()
        {
            if (Nets == null || Nets.ToList().Exists(net => net.Error != null))
            {
                Equations = "";
                return;
            }

            var lines = new StringBuilder();
            
            foreach (var output in Components.OfType<LogicalOutput>())
            {
                var equations = new List<string>();
                var visitedNets = new HashSet<Net>();
                var netStack = new Stack<Net>();

                var net = output.Pins[0].Net;
                equations.Add($"{output} = {net}");

                netStack.Push(net);

                while (netStack.Count > 0)
                {
                    net = netStack.Peek();

                    // Nets passed ValidateNets with no error, so each has exactly one Output node
                    // and First finds its driver.
                    var component = net.Nodes.OfType<Output>().First().Owner;
                    
                    var adjacentNets = component
                        .Pins
                        .OfType<Input>()
                        .Select(p => p.Net);

                    var orComponent = component as IHasEquation;

                    if (orComponent != null && !visitedNets.Contains(net))
                    {
                        equations.Add(orComponent.Equation);
                    }

                    visitedNets.Add(net);

                    bool cont = false;

                    foreach (var adjacentNet in adjacentNets)
                    {
                        if (!visitedNets.Contains(adjacentNet))
                        {
                            netStack.Push(adjacentNet);
                            cont = true;
                            break;
                        }
                    }

                    if (!cont)
                    {
                        netStack.Pop();
                    }
                }

                equations.Reverse();

                foreach (var equation in equations)
                {
                    lines.AppendLine(equation);
                }

                lines.AppendLine();
            }

            Equations = lines.ToString();
        }

        /// <summary>
        /// Valid when every component is valid and, if there are any components, the equations are
        /// non-empty; an empty diagram is valid.
        /// </summary>
        private void Validate()
        {
            var isValid = Components.Count(g => !g.IsValid) == 0
                        & (Components.Count > 0 && this.Equations != "" || Components.Count == 0);

            SetValid(isValid, this);
        }

        /// <summary>
        /// Selection changes update SelectedObjects and, for a single selected component, rebuild
        /// the property panel from the editors matching its types. Changes to the listed properties
        /// rebuild nets and equations. Any change other than selection revalidates and updates the
        /// button.
        /// </summary>
        private void Component_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is ISelectable selectable)
            {
                if (e.PropertyName == "IsSelected")
                {
                    mCanvas.InvalidateVisual();

                    if (selectable.IsSelected)
                    {
                        SelectedObjects.Add(selectable);
                    }
                    else
                    {
                        SelectedObjects.Remove(selectable);
                    }

                    if (IsPropertyEditorVisible)
                    {
                        var s = SelectedObjects.Single();
                        mEditorPanel.Children.Clear();
                        mEditorPanel.DataContext = s;

                        if (s is IMovable)
                        {
                            mEditorPanel.Children.Add(mLocationEditor);
                        }

                        if (s is VariableBoundComponent)
                        {
                            mEditorPanel.Children.Add(mVariableNameEditor);
                        }

                        if (s is ComponentWithConfigurableNumberOfInputs)
                        {
                            mEditorPanel.Children.Add(mInputCountEditor);
                            mEditorPanel.Children.Add(mInvertibleOutputEditor);
                        }

                        if (s is IVariablePulseDuration)
                        {
                            mEditorPanel.Children.Add(mPulseDurationEditor);
                        }

                        if (s is Ton)
                        {
                            mEditorPanel.Children.Add(mDelayTimeEditor);
                        }

                        if (s is Tof)
                        {
                            mEditorPanel.Children.Add(mHoldTimeEditor);
                        }
                    }

                    this.RaisePropertyChanged("IsPropertyEditorVisible");
                }
            }

            // These properties affect wiring or equation text, so nets and equations are rebuilt.
            if (e.PropertyName == "VariableName"
                || e.PropertyName == "PulseDuration"
                || e.PropertyName == "X2"
                || e.PropertyName == "Y2"
                || e.PropertyName == "InvertedOutput"
                || e.PropertyName == "DelayTime"
                || e.PropertyName == "HoldTime")
            {
                UpdateNets();
                BuildEquations();
                mCanvas.InvalidateVisual();
            }

            if (e.PropertyName != "IsSelected")
            {
                this.Validate();
                this.UpdateButton();
            }
        }

        /// <summary>
        /// Moving a vertex does not change connectivity, so only the button state is refreshed.
        /// </summary>
        private void Vertex_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "X2" || e.PropertyName == "Y2")
            {
                this.UpdateButton();
            }
        }

        /// <summary>
        /// Output order is fixed: component lines, then node lines in Nodes order, then edges.
        /// INPUT/OUTPUT carry number, pin offset and owner index in Components. VERTEX carries
        /// number and position. EDGE carries the two endpoints' indices in Nodes. ImportComponents
        /// resolves these indices by position, so the order must be kept.
        /// </summary>
        public List<string> ExportComponents()
        {
            var componentList = new List<string>();

            foreach (var component in this.Components)
            {
                componentList.Add(component.OutputString);
            }
            
            foreach (var node in this.Nodes)
            {
                if (node is Input input)
                {
                    var ownerValue = this.Components.IndexOf(input.Owner);
                    var inputString = $"INPUT {node.Value} {input.Offset.X} {input.Offset.Y} {ownerValue}";
                    componentList.Add(inputString);
                }
                else if (node is Output output)
                {
                    var ownerValue = this.Components.IndexOf(output.Owner);
                    var inputString = $"OUTPUT {node.Value} {output.Offset.X} {output.Offset.Y} {ownerValue}";
                    componentList.Add(inputString);
                }
                else if (node is Vertex)
                {
                    var vertexString = $"VERTEX {node.Value} {node.X} {node.Y}";
                    componentList.Add(vertexString);
                }
            }
            
            foreach (var edge in this.Edges)
            {
                var value1 = this.Nodes.IndexOf(edge.Nodes[0]);
                var value2 = this.Nodes.IndexOf(edge.Nodes[1]);
                var edgeString = $"EDGE {value1} {value2}";
                componentList.Add(edgeString);
            }

            return componentList;
        }

        public Command ExportSchemeCommand { get; }

        private void ExportScheme(object o = null)
        {
            using (var dialog = new SaveFileDialog())
            {
                dialog.Filter = "Text files |*.txt";

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    var componentList = ExportComponents();
                    File.WriteAllLines(dialog.FileName, componentList);
                }
            }
        }

        /// <summary>
        /// Detaches and clears the current diagram, then rebuilds it in passes: components, then
        /// pins and vertices, then edges, then component registration. mNodeIndices is cleared by
        /// hand because Clear raises Reset without OldItems.
        /// </summary>
        public void ImportComponents(IEnumerable<string> componentList)
        {
            foreach (var component in this.Components)
            {
                component.PropertyChanged -= this.Component_PropertyChanged;
                component.IsSelected = false;
            }

            this.mNodeIndices.Clear();
            this.SelectedObjects.Clear();
            this.Components.Clear();
            this.mEditorPanel.Children.Clear();
            this.mEditorPanel.DataContext = null;
            this.RaisePropertyChanged("IsPropertyEditorVisible");

            this.Edges.Clear();

            // Breaks the links between old nodes and edges so the discarded graph holds no
            // references into itself.
            foreach (var node in this.Nodes)
            {
                foreach (var edge in node.Edges)
                {
                    edge.Nodes[0] = null;
                    edge.Nodes[1] = null;
                }

                node.Edges.Clear();
            }

            this.Nodes.Clear();

            var components = new List<Component>();

            // Lines for which Parse returns null (pins, vertices, edges) are skipped, so component
            // indices follow the order of component lines only.
            foreach (var elements in componentList)
            {
                var component = Component.Parse(elements);
                if (component != null)
                {
                    components.Add(component);
                }
            }

            var nodes = new List<Node>();

            foreach (var elements in componentList)
            {
                // Tokens are split on single spaces; a bad token or an out-of-range index throws,
                // and ImportScheme catches these.
                string[] parameters = elements.Split(new char[] { ' ' });

                if (parameters[0] == "INPUT")
                {
                    int componentValue = int.Parse(parameters[1]);
                    float x = float.Parse(parameters[2]);
                    float y = float.Parse(parameters[3]);
                    int ownerValue = int.Parse(parameters[4]);
                    var component = components[ownerValue];

                    var node = new Input(x, y, component)
                    {
                        Value = componentValue
                    };
                    // The pin is added to its owner before AddComponent subscribes to Pins, so
                    // this add does not reach Nodes through Pins_CollectionChanged.
                    component.Pins.Add(node);


                    nodes.Add(node);
                }
                else if (parameters[0] == "OUTPUT")
                {
                    int componentValue = int.Parse(parameters[1]);
                    float x = float.Parse(parameters[2]);
                    float y = float.Parse(parameters[3]);
                    int ownerValue = int.Parse(parameters[4]);
                    var owner = components[ownerValue];

                    var node = new Output(x, y, owner)
                    {
                        Value = componentValue
                    };

                    owner.Pins.Add(node);
                    nodes.Add(node);
                }
                else if (parameters[0] == "VERTEX")
                {
                    int componentValue = int.Parse(parameters[1]);
                    float x = float.Parse(parameters[2]);
                    float y = float.Parse(parameters[3]);
                    var node = new Vertex(x, y)
                    {
                        Value = componentValue
                    };

                    nodes.Add(node);
                }
            }

            // Nodes are added in file order, so EDGE indices, which were taken from Nodes at
            // export, point to the same nodes here.
            foreach (var node in nodes)
            {
                this.Nodes.Add(node);
            }

            foreach (var elements in componentList)
            {
                string[] parameters = elements.Split(new char[] { ' ' });

                if (parameters[0] == "EDGE")
                {
                    int value1 = int.Parse(parameters[1]);
                    int value2 = int.Parse(parameters[2]);
                    AddEdge(nodes[value1], nodes[value2]);
                }
            }

            foreach (var component in components)
            {
                this.AddComponent(component, false);
            }

            this.Annotate();
            this.UpdateNets();
        }

        public Command ImportSchemeCommand { get; }

        /// <summary>
        /// The current export is captured before importing, because ImportComponents clears the
        /// diagram first; a parse failure would otherwise leave it half-built. On the listed
        /// exceptions the previous diagram is restored and the message is shown.
        /// </summary>
        private void ImportScheme(object o = null)
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.Filter = ("Text files|*.txt");

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string[] componentList = File.ReadAllLines(dialog.FileName);
                    var previousList = ExportComponents();
                    try
                    {
                        ImportComponents(componentList);
                    }
                    catch (Exception ex) when (ex is FormatException || ex is OverflowException
                        || ex is IndexOutOfRangeException || ex is ArgumentOutOfRangeException || ex is System.Reflection.TargetInvocationException)
                    {
                        ImportComponents(previousList);
                        System.Windows.MessageBox.Show(ex.Message);
                    }
                }
            }
        }

    /// <summary>
    /// Keeps Nodes in step with a component's pin list when pins are added or removed after
    /// registration, then rebuilds nets and repaints.
    /// </summary>
    private void Pins_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.Action == NotifyCollectionChangedAction.Add)
        {
            foreach (var newPin in e.NewItems)
                this.Nodes.Add(newPin as Pin);
        }

        if (e.Action == NotifyCollectionChangedAction.Remove)
        {
            foreach (var oldPin in e.OldItems)
                this.Nodes.Remove(oldPin as Pin);
        }

        this.UpdateNets();
        this.mCanvas.InvalidateVisual();
    }
}
}
