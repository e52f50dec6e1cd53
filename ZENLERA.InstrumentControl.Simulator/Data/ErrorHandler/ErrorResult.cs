/*
 * Models failed operation outcomes as a small visitor hierarchy: every concrete error derives from
 * ErrorResult, which fixes Error to true, builds its ErrorMessage from the values captured in its
 * constructor, and in Accept hands itself to an IErrorResultVisitor. Because each subclass calls
 * visitor.Visit(this) with its own static type, the compiler picks the matching Visit overload, so
 * a visitor can react to each error kind without casts. NoErrorResult stands for success: Error is
 * false, the message is empty and Accept does nothing, so visiting it has no effect.
 */
namespace ZENLERA.InstrumentControl.Simulator.Data.ErrorHandler
{
    using System;
    using Instrument;
    using Interfaces;

    /// <summary>
    /// Every subclass must supply both ErrorMessage and Accept; Error is not overridable, so any
    /// ErrorResult reports failure.
    /// </summary>
    public abstract class ErrorResult : IErrorResult
    {
        public bool Error => true;

        public abstract void Accept(IErrorResultVisitor visitor);
        public abstract string ErrorMessage { get; }
    }

    /// <summary>
    /// Generic over the rejected value's type; the visitor's generic Visit&lt;T&gt; overload
    /// receives it.
    /// </summary>
    public class InvalidParameterValueError<T> : ErrorResult
    {
        private readonly string _parameterName;
        private readonly T _value;

        public InvalidParameterValueError(string parameterName, T value)
        {
            _parameterName = parameterName;
            _value = value;
        }

        /// <summary>
        /// Example: parameter "ChunkSize" with value 0 gives "Invalid value of 0 for parameter
        /// ChunkSize"; a null value interpolates as an empty string.
        /// </summary>
        public override string ErrorMessage => $"Invalid value of {_value} for parameter {_parameterName}";

        public override void Accept(IErrorResultVisitor visitor)
        {
            visitor.Visit(this);
        }
    }

    public class InvalidPlateSlotError : ErrorResult
    {
        private readonly int _maxSlots;
        private readonly Slots _slotGiven;

        public InvalidPlateSlotError(int maxSlots, Slots slotGiven)
        {
            _maxSlots = maxSlots;
            _slotGiven = slotGiven;
        }

        public override string ErrorMessage => $"Max Slots {_maxSlots}; Slot Provided {_slotGiven}";

        public override void Accept(IErrorResultVisitor visitor)
        {
            visitor.Visit(this);
        }
    }

    public class InvalidStateTransitionError : ErrorResult
    {
        private readonly string _fromState;
        private readonly string _toState;

        public InvalidStateTransitionError(string fromState, string toState)
        {
            _fromState = fromState;
            _toState = toState;
        }

        public override void Accept(IErrorResultVisitor visitor)
        {
            visitor.Visit(this);
        }

        /// <summary>
        /// Example: "Idle" to "Running" reads "From: Idle =&gt; To: Running".
        /// </summary>
        public override string ErrorMessage => "From: " + _fromState + " => To: " + _toState;
    }

    public class MessagingError : ErrorResult
    {
        public MessagingError(string error)
        {
            // The message is taken verbatim and never changes after construction.
            ErrorMessage = error;
        }

        public override string ErrorMessage { get; }

        public override void Accept(IErrorResultVisitor visitor)
        {
            visitor.Visit(this);
        }
    }

    public class NoErrorResult : IErrorResult
    {
        /// <summary>
        /// Does nothing, so visitors are never called for a successful result.
        /// </summary>
        public void Accept(IErrorResultVisitor visitor)
        {
        }

        public string ErrorMessage => string.Empty;

        public bool Error => false;
    }

    public class NoSlotsAvailableError : ErrorResult
    {
        public override string ErrorMessage => "No Available Plate Slots!";

        public override void Accept(IErrorResultVisitor visitor)
        {
            visitor.Visit(this);
        }
    }

    public class ParameterWrongTypeError : ErrorResult
    {
        public override string ErrorMessage { get; }

        public override void Accept(IErrorResultVisitor visitor)
        {
            visitor.Visit(this);
        }

        /// <summary>
        /// Example: typeof(int) and "String" produce "Expected type: Int32, but was type String",
        /// since Type.Name gives the short CLR name.
        /// </summary>
        public ParameterWrongTypeError(
            Type expectedType,
            string wrongType)
        {
            ErrorMessage = "Expected type: " + expectedType.Name + ", but was type " + wrongType;
        }

        public ParameterWrongTypeError(
            string message)
        {
            ErrorMessage = message;
        }
    }

    public class PlateSetupMissingPlateError : ErrorResult
    {
        private readonly int _maxPlateConfigValue;
        private readonly Slots _plateMissing;

        public PlateSetupMissingPlateError(int maxPlateConfigValue, Slots plateMissing)
        {
            _maxPlateConfigValue = maxPlateConfigValue;
            _plateMissing = plateMissing;
        }
        public override string ErrorMessage =>
            $"Incorrect plate configuration... setup for {_maxPlateConfigValue} plates... missing plate {_plateMissing}... all plates must be consecutively configured";

        public override void Accept(IErrorResultVisitor visitor)
        {
            visitor.Visit(this);
        }
    }

    public class PlateSetupRepeatedPlateError : ErrorResult
    {
        private readonly Slots _repeatedIndex;

        public PlateSetupRepeatedPlateError(Slots repeatedIndex)
        {
            _repeatedIndex = repeatedIndex;
        }

        /// <summary>
        /// Example: a repeated SLOT_2 is reported as "...plate index SLOT_2 added more than once!".
        /// </summary>
        public override string ErrorMessage =>
            $"Plate setup configuration error... plate index {_repeatedIndex} added more than once!";

        public override void Accept(IErrorResultVisitor visitor)
        {
            visitor.Visit(this);
        }
    }

    public class SlotNotAvailableError: ErrorResult
    {
        /// <summary>
        /// The message is fixed text; the logging visitor ignores it and reports Slot and Reason
        /// instead.
        /// </summary>
        public override string ErrorMessage => "No Available Plate Slots!";
        public Slots Slot { get; }
        public string Reason { get; }

        public SlotNotAvailableError(Slots slot, string reason)
        {
            Slot = slot;
            Reason = reason;
        }

        public override void Accept(IErrorResultVisitor visitor)
        {
            visitor.Visit(this);
        }
    }
}
