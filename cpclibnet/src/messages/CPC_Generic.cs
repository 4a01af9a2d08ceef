/*
 * Declares an empty public class in the messages namespace, with no members.
 */
using cpclibnet;
namespace cpclibnet.messages {
  public class CPC_Generic {
  }
}
