// Client behaviour Flan.UpdateProgressOverlay, registered by UpdateProgressOverlayExtender
// (Web/UI/Ajax). While a partial postback runs, the UpdateProgress element it is attached to is
// laid over the control named by controlToOverlay, at that control's position and size, and gets
// targetCssClass. A web application serves this file as ~/Resources/Scripts/UpdateProgressOverlay.js.
Type.registerNamespace('Flan');

Flan.UpdateProgressOverlay = function (element) {
    Flan.UpdateProgressOverlay.initializeBase(this, [element]);
    this._controlToOverlay = null;
    this._targetCssClass = null;
    this._beginRequest = null;
};

Flan.UpdateProgressOverlay.prototype = {
    initialize: function () {
        Flan.UpdateProgressOverlay.callBaseMethod(this, 'initialize');
        this._beginRequest = Function.createDelegate(this, this._onBeginRequest);
        Sys.WebForms.PageRequestManager.getInstance().add_beginRequest(this._beginRequest);
    },

    dispose: function () {
        if (this._beginRequest) {
            Sys.WebForms.PageRequestManager.getInstance().remove_beginRequest(this._beginRequest);
            this._beginRequest = null;
        }
        Flan.UpdateProgressOverlay.callBaseMethod(this, 'dispose');
    },

    _onBeginRequest: function () {
        var target = $get(this._controlToOverlay);
        var element = this.get_element();
        if (!target) return;
        var bounds = Sys.UI.DomElement.getBounds(target);
        element.style.position = 'absolute';
        element.style.zIndex = 10000;
        Sys.UI.DomElement.setLocation(element, bounds.x, bounds.y);
        element.style.width = bounds.width + 'px';
        element.style.height = bounds.height + 'px';
        if (this._targetCssClass) Sys.UI.DomElement.addCssClass(element, this._targetCssClass);
    },

    get_controlToOverlay: function () { return this._controlToOverlay; },
    set_controlToOverlay: function (value) { this._controlToOverlay = value; },
    get_targetCssClass: function () { return this._targetCssClass; },
    set_targetCssClass: function (value) { this._targetCssClass = value; }
};

Flan.UpdateProgressOverlay.registerClass('Flan.UpdateProgressOverlay', Sys.UI.Behavior);

if (typeof (Sys) !== 'undefined') Sys.Application.notifyScriptLoaded();
