// Stand-in for the Input System's UI input module: its move, submit and cancel actions send move/submit/cancel events to the selected UI object.
using UnityEngine.EventSystems;

namespace UnityEngine.InputSystem.UI
{
    public class InputSystemUIInputModule : UIBehaviour
    {
        public InputActionReference move, submit, cancel;

        void OnEnable()
        {
            if (move?.action != null) { move.action.performed += OnMove; move.action.Enable(); }
            if (submit?.action != null) { submit.action.performed += OnSubmit; submit.action.Enable(); }
            if (cancel?.action != null) { cancel.action.performed += OnCancel; cancel.action.Enable(); }
        }
        void OnDisable()
        {
            if (move?.action != null) move.action.performed -= OnMove;
            if (submit?.action != null) submit.action.performed -= OnSubmit;
            if (cancel?.action != null) cancel.action.performed -= OnCancel;
        }

        GameObject Selected => EventSystem.current != null ? EventSystem.current.currentSelectedGameObject : null;
        void OnMove(InputAction.CallbackContext ctx)
        {
            var v = ctx.ReadValue<Vector2>();
            // Each performed callback sends one move event, whereas the Input System's module
            // reads the action every frame and repeats the move after moveRepeatDelay while it is
            // held.
            if (v == Vector2.zero) return;
            var dir = Mathf.Abs(v.x) > Mathf.Abs(v.y) ? (v.x > 0 ? MoveDirection.Right : MoveDirection.Left) : (v.y > 0 ? MoveDirection.Up : MoveDirection.Down);
            var data = new AxisEventData(EventSystem.current) { moveVector = v, moveDir = dir };
            EventSystem.Execute<IMoveHandler>(Selected, h => h.OnMove(data));
        }
        void OnSubmit(InputAction.CallbackContext ctx) => EventSystem.Execute<ISubmitHandler>(Selected, h => h.OnSubmit(new BaseEventData(EventSystem.current)));
        void OnCancel(InputAction.CallbackContext ctx) => EventSystem.Execute<ICancelHandler>(Selected, h => h.OnCancel(new BaseEventData(EventSystem.current)));
    }
}
