/*
 * Plain data classes that nest a document of operations, selection sets and source positions,
 * together with a separate timing record. They only hold values and contain no logic.
 */
using System.Collections.Generic;

public class SourceLocation
{
    public int start { get; set; }
    public int end { get; set; }
    public int line { get; set; }
    public int column { get; set; }
}

public class Child6
{
    /// <summary>
    /// Elements are typed as object, so each keeps whatever runtime type it was given.
    /// </summary>
    public List<object> children { get; set; }
    public SourceLocation sourceLocation { get; set; }
}

/// <summary>
/// Has no members, so a Child in any children list carries no data of its own.
/// </summary>
public class Child
{
}

/// <summary>
/// Has no members, so selections can only say how many entries there are.
/// </summary>
public class Selection
{
}

public class SelectionSet
{
    public List<Selection> selections { get; set; }
    public List<Child> children { get; set; }
    public SourceLocation sourceLocation { get; set; }
}

/// <summary>
/// Operation and Operation2 declare identical members but are distinct types, so a value of one
/// cannot be assigned to the other.
/// </summary>
public class Operation
{
    public object name { get; set; }
    public object nameNode { get; set; }
    /// <summary>
    /// A bare int; nothing here gives its values a meaning.
    /// </summary>
    public int operationType { get; set; }
    public List<object> directives { get; set; }
    public List<object> variables { get; set; }
    public SelectionSet selectionSet { get; set; }
    public List<Child> children { get; set; }
    public SourceLocation sourceLocation { get; set; }
}

public class Document
{
    public string originalQuery { get; set; }
    public List<Child> children { get; set; }
    public List<Operation> operations { get; set; }
    public List<object> fragments { get; set; }
    /// <summary>
    /// Typed as object, unlike every other sourceLocation property here, so it is not bound to the
    /// start, end, line and column shape.
    /// </summary>
    public object sourceLocation { get; set; }
}

public class Operation2
{
    public object name { get; set; }
    public object nameNode { get; set; }
    public int operationType { get; set; }
    public List<object> directives { get; set; }
    public List<object> variables { get; set; }
    public SelectionSet selectionSet { get; set; }
    public List<Child> children { get; set; }
    public SourceLocation sourceLocation { get; set; }
}

public class Perf
{
    public string category { get; set; }
    public string subject { get; set; }
    public object metadata { get; set; }
    public double start { get; set; }
    public double end { get; set; }
    /// <summary>
    /// Nothing ties duration to end minus start: with start 2.0 and end 5.5, duration stays
    /// whatever was set, not 3.5.
    /// </summary>
    public double duration { get; set; }
}
