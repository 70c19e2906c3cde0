// Stand-in for the host's HeuristicLab.Core: items, named and parameterized items and the item
// collections, each deep-cloneable. The host itself is not rebuilt.
using System;
using System.Collections.Generic;
using System.Linq;
using HeuristicLab.Common;

namespace HeuristicLab.Core {
  public interface IItem : IDeepCloneable {
  }

  /// <summary>
  /// Items in this stub have no item name, image or tooltip and raise no change events, unlike
  /// HeuristicLab's Item.
  /// </summary>
  public abstract class Item : IItem {
    protected Item() { }
    protected Item(bool deserializing) { }
    protected Item(Item original, Cloner cloner) {
      cloner.RegisterClonedObject(original, this);
    }
    public abstract IDeepCloneable Clone(Cloner cloner);
    public object Clone() {
      return Clone(new Cloner());
    }
  }

  public abstract class NamedItem : Item {
    public string Name { get; set; }
    public string Description { get; set; }
    protected NamedItem() { }
    protected NamedItem(string name, string description) {
      Name = name;
      Description = description;
    }
    protected NamedItem(bool deserializing) : base(deserializing) { }
    protected NamedItem(NamedItem original, Cloner cloner) : base(original, cloner) {
      Name = original.Name;
      Description = original.Description;
    }
  }

  public abstract class ParameterizedNamedItem : NamedItem {
    public NamedItemCollection<NamedItem> Parameters { get; private set; } = new NamedItemCollection<NamedItem>();
    protected ParameterizedNamedItem() { }
    protected ParameterizedNamedItem(bool deserializing) : base(deserializing) { }
    protected ParameterizedNamedItem(ParameterizedNamedItem original, Cloner cloner) : base(original, cloner) {
      Parameters = cloner.Clone(original.Parameters);
    }
  }

  public interface IValueParameter<T> : IItem where T : class, IItem {
    T Value { get; set; }
  }

  [AttributeUsage(AttributeTargets.Class)]
  public class ItemAttribute : Attribute {
    /// <summary>
    /// The name and description are dropped here, unlike HeuristicLab's ItemAttribute, which keeps
    /// them as its Name and Description.
    /// </summary>
    public ItemAttribute(string name, string description) { }
  }

  public interface IRandom {
    double NextDouble();
    int Next(int maxValue);
  }

  /// <summary>Items by name; Add takes the name from the item.</summary>
  public class NamedItemCollection<T> : Dictionary<string, T>, IItem where T : NamedItem {
    public void Add(T item) {
      Add(item.Name, item);
    }
    public IDeepCloneable Clone(Cloner cloner) {
      var clone = (NamedItemCollection<T>)Activator.CreateInstance(GetType());
      cloner.RegisterClonedObject(this, clone);
      foreach (T item in Values) clone.Add(cloner.Clone(item));
      return clone;
    }
    public object Clone() {
      return Clone(new Cloner());
    }
  }

  public class ItemCollection<T> : List<T>, IItem where T : class, IItem {
    public IDeepCloneable Clone(Cloner cloner) {
      var clone = (ItemCollection<T>)Activator.CreateInstance(GetType());
      cloner.RegisterClonedObject(this, clone);
      clone.AddRange(this.Select(item => cloner.Clone(item)));
      return clone;
    }
    public object Clone() {
      return Clone(new Cloner());
    }
  }

  public class ItemList<T> : ItemCollection<T> where T : class, IItem {
  }

  public class ItemDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IItem where TKey : class, IItem where TValue : class, IItem {
    public IDeepCloneable Clone(Cloner cloner) {
      var clone = new ItemDictionary<TKey, TValue>();
      cloner.RegisterClonedObject(this, clone);
      foreach (var pair in this) clone.Add(cloner.Clone(pair.Key), cloner.Clone(pair.Value));
      return clone;
    }
    public object Clone() {
      return Clone(new Cloner());
    }
  }
}
