/*
 * Holds field messages in insertion order and lets each subclass decide, through IsMatch, when two
 * messages share a slot. Add updates that slot instead of appending. Lookup, removal, counting and
 * enumeration all go straight to one private list.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;

namespace Melravik.FrontOffice.Sdk.Adapters.RequestEventHook.V84.Result
{
    [Serializable]
    public abstract class FieldMessageList<T> : IEnumerable<T> where T : IFieldMessage
    {
        List<T> messages;

        public FieldMessageList()
        {
            this.messages = new List<T>();
        }

        public T this[int index] => this.messages[index];

        public void Add(T message)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }

            // IsMatch gets each stored message first and the new one second, and only the first
            // match is used.
            T existingMessage = this.messages.FirstOrDefault(m => this.IsMatch(m, message));
            if (existingMessage == null)
            {
                this.messages.Add(message);
            }
            else
            {
                this.messages.Replace(existingMessage, message);
            }
        }

        public void Clear()
        {
            this.messages.Clear();
        }

        public void Remove(T message)
        {
            // This uses the list's default equality, and the shown message classes don't override
            // Equals, so only that same instance is removed.
            this.messages.Remove(message);
        }

        public void RemoveAll(Predicate<T> match)
        {
            this.messages.RemoveAll(match);
        }

        public void Remove(string fieldCode)
        {
            // Removes every message for the field code, whatever its type, ignoring case. Stored
            // messages need a non-null FieldCode because Equals is called on it.
            this.RemoveAll(m => m.FieldCode.Equals(fieldCode, StringComparison.OrdinalIgnoreCase));
        }

        protected abstract bool IsMatch(T t1, T t2);

        public int Count => this.messages.Count;

        public IEnumerator<T> GetEnumerator()
        {
            return this.messages.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.messages.GetEnumerator();
        }
    }
}
