/*
 * Carries a channel's name, number and a caller-owned tag, plus a queue of gwumr items. Enqueue
 * and Dequeue both lock the queue itself, so different threads can add and take items.
 */
using System.Collections.Generic;
namespace akjei;
public class ChannelContext {
  string name;
  int number;
  object tag;
  Queue<gwumr> requests;
  public string Name {
    get => this.name;
    internal set => this.name = value;
  }
  public int Number {
    get => this.number;
    internal set => this.number = value;
  }
  public object Tag {
    get => this.tag;
    set => this.tag = value;
  }
  internal ChannelContext() {
    this.requests = new Queue<gwumr>();
  }
  internal void Enqueue(gwumr request) {
    lock (this.requests) {
      this.requests.Enqueue(request);
    }
  }
  internal gwumr Dequeue() {
    lock (this.requests) {
      // An empty queue gives null rather than an exception.
      if (this.requests.Count == 0) {
        return null;
      }
      return this.requests.Dequeue();
    }
  }
}
