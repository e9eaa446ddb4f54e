// The DatePicker on the example site as served: render, scripts, postback and the popup in Debian's chromium.
import { test, before, after } from 'node:test';
import assert from 'node:assert/strict';
import { spawn } from 'node:child_process';
import { chromium } from 'playwright-core';

const port = process.env.TEST_PORT || 8090, url = `http://127.0.0.1:${port}/Default.aspx`;
const today = new Date(), pad = n => String(n).padStart(2, '0');
const gregorian = date => `${date.getFullYear()}/${pad(date.getMonth() + 1)}/${pad(date.getDate())}`;
const shamsi = date => {
    const parts = Object.fromEntries(new Intl.DateTimeFormat('en-u-ca-persian-nu-latn', { year: 'numeric', month: '2-digit', day: '2-digit' })
        .formatToParts(date).map(part => [part.type, part.value]));
    return `${parts.year}/${parts.month}/${parts.day}`;
};
const tag = (html, id) => new RegExp(`<[^>]* id="${id}"[^>]*>`).exec(html)[0];
const label = (html, id) => new RegExp(`id="${id}">([^<]*)<`).exec(html)[1];
let site;

before(async () => {
    site = spawn('example/start', { env: { ...process.env, PORT: port }, stdio: ['ignore', 'ignore', 'inherit'] });
    for (let i = 0; i < 240; i++) {
        try {
            if ((await fetch(url)).ok)
                return;
        } catch { }
        await new Promise(resolve => setTimeout(resolve, 500));
    }
    throw new Error('the example site did not start');
});

after(() => site.kill());

async function get(language) {
    return (await fetch(url, { headers: { 'Accept-Language': language } })).text();
}

// Posts the page back with its own inputs, as the submit button does, with some of them changed.
async function post(language, html, changes) {
    const form = new URLSearchParams({ btnSubmit: 'Submit' });
    for (const [input] of html.matchAll(/<input type="(?:text|hidden)"[^>]*>/g))
        form.set(/name="([^"]*)"/.exec(input)[1], /value="([^"]*)"/.exec(input)[1]);
    for (const name in changes)
        form.set(name, changes[name]);
    return (await fetch(url, { method: 'POST', headers: { 'Accept-Language': language }, body: form })).text();
}

test('under en-US the pickers render with their images, help, stylesheet, scripts and Gregorian date', async () => {
    const html = await get('en-US');
    assert.match(tag(html, 'dpDate_tbxSelectedDate'), new RegExp(`value="${gregorian(today)}".*class="dnnFormRequired" readonly="readonly"`));
    assert.match(tag(html, 'dpFarsi_tbxSelectedDate'), /value="1405\/09\/19"/);
    assert.match(tag(html, 'dpDate_ImgPopupIndicator'), /src="RaldaNo\/Images\/RaldaNo\.DatePicker\.png"/);
    assert.match(tag(html, 'dpDate_ImgClearValue'), /onclick="document\.getElementById\(&#39;dpDate_tbxSelectedDate&#39;\)\.value=&#39;&#39;;" src="RaldaNo\/Images\/RaldaNo\.DatePicker\.ClearVale\.png"/);
    assert.equal(html.match(/<link href="\/RaldaNo\/CSS\/RaldaNo\.DataPicker\.css"/g).length, 1);
    for (const help of ['A date is required.', 'The date may not be after the latest date allowed.', 'The date may not be before the earliest date allowed.'])
        assert.ok(html.includes(`<span class="dnnFormHelp">${help}</span>`), help);
    for (const script of ['RaldaNo.DataPicker.js', 'RaldaNo.DataPicker.Jalali.js', 'RaldaNo.DataPicker.Setup.js', 'DatePicker.Localization/Lozalization.en-US.js'])
        assert.ok(html.includes(`<script src="/RaldaNo/JS/${script}"`), script);
    assert.match(html, /RaldaNoCalendar\.setup\(\{ \ninputField *: "dpDate_tbxSelectedDate",.*\nbutton *: "dpDate_ImgPopupIndicator",.*\nifFormat *: "%Y\/%m\/%d",.*\ndateType\s*: "gregorian"/);
    assert.match(html, /inputField *: "dpFarsi_tbxSelectedDate"[^}]*dateType\s*: "jalali"/);
});

test('under fa-IR the picker shows the Shamsi date and sets up a jalali popup', async () => {
    const html = await get('fa-IR');
    assert.match(tag(html, 'dpDate_tbxSelectedDate'), new RegExp(`value="${shamsi(today)}"`));
    assert.match(html, /inputField *: "dpDate_tbxSelectedDate"[^}]*dateType\s*: "jalali"/);
    assert.ok(html.includes('<script src="/RaldaNo/JS/DatePicker.Localization/Lozalization.fa-IR.js"'));
});

test('a postback raises SelectedDateChanged once for a new or emptied date, and the validator needs a date', async () => {
    const changed = await post('en-US', await get('en-US'), { 'dpDate$tbxSelectedDate': '2027/01/15' });
    assert.deepEqual([label(changed, 'lblDate'), label(changed, 'lblChanged')], ['2027-01-15', '1']);
    assert.doesNotMatch(changed, />Please choose a date\.</);

    const same = await post('en-US', changed, {});
    assert.deepEqual([label(same, 'lblDate'), label(same, 'lblChanged')], ['2027-01-15', '0']);

    const emptied = await post('en-US', same, { 'dpDate$tbxSelectedDate': '' });
    assert.deepEqual([label(emptied, 'lblDate'), label(emptied, 'lblChanged')], ['none', '1']);
    assert.match(emptied, /id="rfvDate"[^>]*>Please choose a date\.</);
});

test('each calendar reads its own text back', async () => {
    const fa = await post('fa-IR', await get('fa-IR'), { 'dpDate$tbxSelectedDate': '1403/12/30' });
    assert.equal(label(fa, 'lblDate'), '2025-03-20');

    const en = await post('en-US', await get('en-US'), {});
    assert.equal(label(en, 'lblFarsi'), '2026-12-10');
    assert.match(tag(en, 'dpFarsi_tbxSelectedDate'), /value="1405\/09\/19"/);
});

test('in a browser the popup writes a picked day into the box, and the clear image empties it', async () => {
    const browser = await chromium.launch({
        executablePath: '/usr/bin/chromium',
        args: ['--headless', '--no-sandbox', '--disable-gpu', '--disable-background-networking', '--disable-component-update', '--disable-sync', '--no-first-run']
    });
    try {
        const page = await browser.newPage({ locale: 'en-US' }), picked = new Date(today.getFullYear(), today.getMonth() + 1, 15);
        await page.goto(url);
        await page.click('#dpDate_ImgPopupIndicator');
        await page.click('.RaldaNoCalendar .nav[data-step="1"]');
        await page.click('.RaldaNoCalendar td.day >> text="15"');
        assert.equal(await page.inputValue('#dpDate_tbxSelectedDate'), gregorian(picked));
        await Promise.all([page.waitForNavigation(), page.click('#btnSubmit')]);
        assert.equal(await page.textContent('#lblDate'), gregorian(picked).replaceAll('/', '-'));
        await page.click('#dpDate_ImgClearValue');
        assert.equal(await page.inputValue('#dpDate_tbxSelectedDate'), '');

        const fa = await browser.newPage({ locale: 'fa-IR' }), [year, month] = shamsi(today).split('/');
        await fa.goto(url);
        await fa.click('#dpDate_ImgPopupIndicator');
        const monthName = new Intl.DateTimeFormat('fa-u-ca-persian', { month: 'long' }).format(today);
        assert.equal(await fa.textContent('.RaldaNoCalendar .title'), `${monthName} ${year}`);
        await fa.click('.RaldaNoCalendar td.day >> text="15"');
        assert.equal(await fa.inputValue('#dpDate_tbxSelectedDate'), `${year}/${month}/15`);
        await Promise.all([fa.waitForNavigation(), fa.click('#btnSubmit')]);
        const day = new Date(today);
        day.setDate(day.getDate() - 31);
        while (shamsi(day) != `${year}/${month}/15`)
            day.setDate(day.getDate() + 1);
        assert.equal(await fa.textContent('#lblDate'), gregorian(day).replaceAll('/', '-'));
    } finally {
        await browser.close();
    }
});
