// The C++ library's containers and iterators and k.Progress.State, as the code names them, and the C runtime's
// file-permission and seek constants.
namespace std {
/// <summary>
/// Empty placeholders whose names serve only as pointer targets in the helpers.
/// </summary>
internal struct _Container_base_aux {} internal struct _Iterator_base_aux {} internal struct az {}
/// <summary>
/// ct.cu is the list iterator czj reads, with its node address at byte 4.
/// </summary>
internal struct ct { internal struct cu {} internal struct cv {} }
internal struct cw {} internal struct cz {} internal struct da {} internal struct db {} internal struct dc {} internal struct dd {} internal struct df {} internal struct dg {} internal struct dh {} internal struct di {} internal struct dj {} internal struct dk {} internal struct dl {}
/// <summary>
/// dai allocates this node at 12 bytes each.
/// </summary>
internal struct dn { internal struct _Node {} }
internal struct dq {} internal struct dr {} internal struct dt {} internal struct dv {} internal struct dx {} internal struct dy {} internal struct dz {} internal struct ea {} internal struct en {} internal struct eo {} internal struct ep {} internal struct eq {} internal struct er {} internal struct et {} internal struct exception {}
/// <summary>
/// fs.ft is the iterator diq reads and dhz advances; fs.fu is the value type div returns from an
/// fv.fw iterator.
/// </summary>
internal struct fs { internal struct ft {} internal struct fu {} }
internal struct fv { internal struct fw {} internal struct fx {} }
internal struct fz {} internal struct ga {} internal struct gc {}
/// <summary>
/// dje and djf allocate these nodes at 12 bytes each.
/// </summary>
internal struct gf { internal struct _Node {} } internal struct gg { internal struct _Node {} }
internal struct gi {} internal struct gk {} internal struct gl {} internal struct gm {} internal struct gn {} internal struct go {}
/// <summary>
/// gp.gq is the iterator that dly reads and dlo advances.
/// </summary>
internal struct gp { internal struct gq {} internal struct gr {} }
internal struct gs {} internal struct gz {} internal struct ha {} internal struct hb {} internal struct hc {} internal struct hd {} internal struct he {} internal struct hg {}
internal struct hi { internal struct _Node {} }
internal struct hj {} internal struct hn {} internal struct ho {} internal struct hp {} internal struct hq {} internal struct hv {} internal struct hw {} internal struct hx {} internal struct ib {} internal struct id {} internal struct ig {} internal struct ii {} internal struct ik {} internal struct ix {} internal struct iy {} internal struct iz {} internal struct ja {} internal struct jb {}
/// <summary>
/// le keeps its tree in _Mylist, where _Myhead points at the head node and _Hmax follows it. eev
/// reads a const_iterator's node address at byte 4 and the value 12 bytes into that node.
/// </summary>
internal unsafe struct le { internal struct const_iterator {} internal struct iterator {} internal _Tree _Mylist; internal struct _Tree { internal lk._Node* _Myhead; internal uint _Hmax; } }
internal struct lh {} internal struct li {} internal struct lj {}
/// <summary>
/// Only the two links and the nil flag are declared here; eev reaches the value by offset.
/// </summary>
internal struct lk { internal unsafe struct _Node { internal _Node* _Left; internal _Node* _Right; internal sbyte _Isnil; } }
/// <summary>
/// mb holds a container field and then the first, last and end element pointers. egd supplies
/// element storage at 4 bytes per pointer.
/// </summary>
internal struct lp {} internal struct lq {} internal struct ma {} internal unsafe struct mb { internal int _Mycont; internal sbyte** _Myfirst; internal sbyte** _Mylast; internal sbyte** _Myend; } internal struct mc {} internal struct md {} internal struct me {} internal struct mg {}
}
namespace k { internal class Progress { internal enum State { } } }
internal partial class Module1 { internal const int S_IREAD = 0x100, S_IWRITE = 0x80, SEEK_SET = 0; }
