// The board types that Loading.Select_Form names and whose code this project does not hold: each
// opens as a plain form.
using System.Windows.Forms;

namespace KenKenTyu100
{
    public class OperationBoard1366 : Form { }
    public class addOperationBoard : Form { }
}

namespace KenKenTyu200K
{
    public class OB1366Pic : Form { }
    public class addOB1366Pic : Form { }
    public class OBManualPic : Form { }
}

namespace KenKenTyu200
{
    public class TwOperationBoard : Form { }
    public class addTwOB : Form { }
    public class OBForM16 : Form { }
}

namespace KenKenTyuPLUS260E2
{
    public class OprationBoardForManual : Form { }
}

namespace KenKenTyuLight150A
{
    public class OBManualVideo : Form { }
}

namespace ElviDor
{
    public class OBManualB1S2 : Form { }
    public class OBQuarterPVM : Form { }
}

namespace KenKenTyuPLUS260B
{
    public class TwinManual : Form { }
}
