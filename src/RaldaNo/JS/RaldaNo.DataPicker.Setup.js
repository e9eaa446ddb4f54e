// RaldaNoCalendar.setup: binds the button's click to open and close the popup calendar of the input field.
RaldaNoCalendar.setup = function (options) {
    var calendar = new RaldaNoCalendar(options);
    calendar.button.onclick = function () { calendar.toggle(); };
    return calendar;
};
