// Stand-in for CommunityToolkit.Maui.Behaviors.EventToCommandBehavior (CommunityToolkit.Maui package,
// not served here): hooks the named event of the element it is attached to and runs Command with
// CommandParameter (or, when that is null, the event's arguments).
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Input;
using Microsoft.Maui.Controls;

namespace CommunityToolkit.Maui.Behaviors;

/// <summary>
/// Derives from Behavior&lt;VisualElement&gt; directly, whereas the toolkit's class derives from
/// its BaseBehavior&lt;VisualElement&gt; and also has an EventArgsConverter property, which this
/// stub lacks.
/// </summary>
public class EventToCommandBehavior : Behavior<VisualElement>
{
    public static readonly BindableProperty EventNameProperty =
        BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior), null,
            propertyChanged: (b, _, _) => ((EventToCommandBehavior)b).Hook());

    public static readonly BindableProperty CommandProperty =
        BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));

    public static readonly BindableProperty CommandParameterProperty =
        BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(EventToCommandBehavior));

    static readonly MethodInfo handlerMethod =
        typeof(EventToCommandBehavior).GetMethod(nameof(OnEventRaised), BindingFlags.Instance | BindingFlags.NonPublic)!;

    VisualElement? view;
    EventInfo? hookedEvent;
    Delegate? hookedHandler;

    public string? EventName
    {
        get => (string?)GetValue(EventNameProperty);
        set => SetValue(EventNameProperty, value);
    }

    public ICommand? Command
    {
        get => (ICommand?)GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }

    public object? CommandParameter
    {
        get => GetValue(CommandParameterProperty);
        set => SetValue(CommandParameterProperty, value);
    }

    protected override void OnAttachedTo(VisualElement bindable)
    {
        base.OnAttachedTo(bindable);
        view = bindable;
        BindingContext = bindable.BindingContext;
        bindable.BindingContextChanged += OnViewBindingContextChanged;
        Hook();
    }

    protected override void OnDetachingFrom(VisualElement bindable)
    {
        Unhook();
        bindable.BindingContextChanged -= OnViewBindingContextChanged;
        view = null;
        base.OnDetachingFrom(bindable);
    }

    void OnViewBindingContextChanged(object? sender, EventArgs e) => BindingContext = view?.BindingContext;

    // (Re)subscribes to the event named by EventName on the attached element.
    void Hook()
    {
        Unhook();
        if (view is null || string.IsNullOrWhiteSpace(EventName))
            return;

        var eventInfo = view.GetType().GetRuntimeEvent(EventName)
            ?? throw new ArgumentException($"{nameof(EventToCommandBehavior)}: no event named '{EventName}' on {view.GetType().Name}");
        // A handler of the event's own delegate type that passes sender and arguments on as objects,
        // so events with value-type arguments can be hooked too.
        var parameters = eventInfo.EventHandlerType!.GetMethod("Invoke")!.GetParameters()
            .Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
        var arguments = parameters.Select(p => (Expression)Expression.Convert(p, typeof(object)))
            .Concat(Enumerable.Repeat<Expression>(Expression.Constant(null), 2)).Take(2);
        hookedHandler = Expression.Lambda(eventInfo.EventHandlerType,
            Expression.Call(Expression.Constant(this), handlerMethod, arguments), parameters).Compile();
        eventInfo.AddEventHandler(view, hookedHandler);
        hookedEvent = eventInfo;
    }

    void Unhook()
    {
        if (view is not null && hookedEvent is not null && hookedHandler is not null)
            hookedEvent.RemoveEventHandler(view, hookedHandler);
        hookedEvent = null;
        hookedHandler = null;
    }

    /// <summary>
    /// Private and not virtual here, unlike the toolkit's protected virtual OnTriggerHandled, so a
    /// subclass cannot change how the command is run.
    /// </summary>
    void OnEventRaised(object? sender, object? eventArgs)
    {
        var command = Command;
        var parameter = CommandParameter ?? eventArgs;
        if (command is not null && command.CanExecute(parameter))
            command.Execute(parameter);
    }
}
