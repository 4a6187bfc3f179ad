/*
 * A transparent, double-buffered drawing surface whose size and position are fixed when it is
 * created. It hands its paint and mouse events to handlers on the DLEController passed in, so all
 * drawing and input logic lives there. It also exposes two events, annotation selection and right
 * click. Outside code raises these by calling onSelectAnnotationClick and onUserRightClick.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace DigitalBook
{
    /// <summary>
    /// Passing false keeps the control out of the Windows Forms designer toolbox.
    /// </summary>
    [ToolboxItemAttribute(false)]
    public class UserDrawingControl : System.Windows.Forms.Control
    {

        private DLEController dleController;
        
        public UserDrawingControl(
            DLEController parentControl,
            DimensionsInt dimensions,
            System.Drawing.Point controlLocation)
        {
            dleController = parentControl;
            
            this.Width = dimensions.width;
            this.Height = dimensions.height;
            this.Location = controlLocation;

            // Each handler is bound to the controller instance, so painting and every mouse action
            // on this control run the controller's code.
            this.Paint += new PaintEventHandler(dleController.UserDrawingControl_Paint);
            this.MouseDown += new MouseEventHandler(dleController.UserDrawingControl_MouseDown);
            this.MouseDoubleClick += new MouseEventHandler(dleController.UserDrawingControl_MouseDoubleClick);
            this.MouseMove += new MouseEventHandler(dleController.UserDrawingControl_MouseMove);
            this.MouseUp += new MouseEventHandler(dleController.UserDrawingControl_MouseUp);
            this.MouseEnter += new EventHandler(dleController.UserDrawingControl_MouseEnter);
            this.MouseLeave += new EventHandler(dleController.UserDrawingControl_MouseLeave);
            

            // UserPaint with AllPaintingInWmPaint lets the control do all its own drawing.
            // OptimizedDoubleBuffer draws off-screen first to reduce flicker.
            // SupportsTransparentBackColor must be set before the Transparent BackColor below, or
            // Windows Forms rejects that color with an ArgumentException.
            this.SetStyle(ControlStyles.UserPaint |
                   ControlStyles.SupportsTransparentBackColor | 
                   ControlStyles.AllPaintingInWmPaint | 
                   ControlStyles.OptimizedDoubleBuffer, true);

            // Opaque is turned off so the background is still painted, letting the transparent
            // back color show what lies behind the control.
            this.SetStyle(ControlStyles.Opaque, false);
            // Applies the style bits set above to the control straight away.
            this.UpdateStyles();
            this.BackColor = Color.Transparent;

        }



        /// <summary>
        /// App TXT Annotation Select Delegate
        /// </summary>
        public delegate void AnnotationClick();
        private AnnotationClick selectAnnotationHandler;

        public void onSelectAnnotationClick()
        {
            // The delegate field stays null until a handler is added, so the check avoids invoking
            // nothing.
            if (selectAnnotationHandler != null) selectAnnotationHandler();
        }

        public event AnnotationClick onSelectAnnotation
        {
            // Synchronized locks on the control instance, so concurrent add and remove calls
            // cannot lose each other's changes to the delegate field.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                selectAnnotationHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                selectAnnotationHandler -= value;
            }
        }


        /// <summary>
        /// User Right Button Delegate
        /// </summary>
        public delegate void RightClick(Point currentMouseLocation);
        private RightClick rightClickHandler;


        /// <summary>
        /// Passes the given mouse location on to every subscribed handler, and does nothing if
        /// there are none.
        /// </summary>
        public void onUserRightClick(Point mouseLocation)
        {
            if (rightClickHandler != null) rightClickHandler(mouseLocation);
        }

        public event RightClick onRightClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                rightClickHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                rightClickHandler -= value;
            }
        }

        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
